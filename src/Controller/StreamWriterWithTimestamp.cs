using System;
using System.IO;

namespace v2rayN.Controller
{
    /// <summary>
    /// Each Write call adds its own stamp, so a line assembled from several Write calls carries
    /// several stamps.
    /// </summary>
    public class StreamWriterWithTimestamp : StreamWriter
    {
        /// <summary>
        ///     Writes messages with timestamp.
        /// </summary>
        /// <param name="stream">target for writing.</param>
        public StreamWriterWithTimestamp(Stream stream) : base(stream)
        {
        }

        /// <summary>
        ///     Tell what time is it.
        /// </summary>
        /// <returns>string with formatted date</returns>
        private string GetTimestamp()
        {
            // Local time on a 24-hour clock, producing "[yyyy-MM-dd HH:mm:ss] " with a trailing
            // space.
            return "[" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "] ";
        }

        /// <summary>
        ///     Extended implementation of WriteLine StreamWriter's function.
        /// </summary>
        /// <param name="value">String for writing into stream.</param>
        public override void WriteLine(string value)
        {
            base.WriteLine(GetTimestamp() + value);
        }

        /// <summary>
        ///     Extended implementation of Write StreamWriter's function.
        /// </summary>
        /// <param name="value">String for writing into stream.</param>
        public override void Write(string value)
        {
            base.Write(GetTimestamp() + value);
        }
    }
}
