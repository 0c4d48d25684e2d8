/*
 * Sends one blocking HTTP request described by an HttpItem and returns an HttpResult. GetHtml
 * builds the request, writes the body for POST, and passes the response to ReadResponse, which
 * fills in the status, Set-Cookie header and body. Error statuses reach ReadResponse through the
 * WebException's response. Only WebException is caught; other exceptions reach the caller.
 */
using System;
using System.IO;
using System.Net;
using System.Text;

namespace v2rayN.Tool
{
    public enum ResultsType
    {
        String,
        Byte
    }

    public class HttpItem
    {
        public string URL { get; set; }
        public string Method { get; set; }
        public Encoding Encoding { get; set; }
        public string UserAgent { get; set; }
        public string ContentType { get; set; }
        public string Postdata { get; set; }
        public string Cookie { get; set; }
        public ResultsType ResultType { get; set; }
    }

    public class HttpResult
    {
        public HttpStatusCode StatusCode { get; set; }
        public string Cookie { get; set; }
        public string Html { get; set; }
        public byte[] ResultByte { get; set; }
    }

    /// <summary>
    /// 同步的 HTTP 请求：发送 HttpItem，返回状态码、Cookie 与内容（文本或字节）
    /// </summary>
    public class HttpHelper
    {
        public HttpResult GetHtml(HttpItem item)
        {
            HttpResult result = new HttpResult();
            // One encoding, UTF-8 when none is given, is used both to encode the POST body and to
            // decode the reply.
            Encoding encoding = item.Encoding ?? Encoding.UTF8;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(item.URL);
                // Upper-casing lets a method given as "post" still take the body branch below.
                request.Method = item.Method.ToUpper();
                request.UserAgent = item.UserAgent;
                request.ContentType = item.ContentType;
                // A null proxy sends the request directly, ignoring any system proxy.
                request.Proxy = null;
                if (!string.IsNullOrEmpty(item.Cookie))
                {
                    request.Headers[HttpRequestHeader.Cookie] = item.Cookie;
                }
                if (request.Method == "POST")
                {
                    // A null Postdata sends an empty body; for example, a=1 in UTF-8 gives 3 bytes
                    // and a ContentLength of 3.
                    byte[] data = encoding.GetBytes(item.Postdata ?? "");
                    request.ContentLength = data.Length;
                    using (Stream stream = request.GetRequestStream())
                    {
                        stream.Write(data, 0, data.Length);
                    }
                }
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    ReadResponse(response, item, encoding, result);
                }
            }
            catch (WebException ex)
            {
                // 4xx and 5xx replies arrive here with a response and are read the same way, so
                // the caller still gets their status and body.
                if (ex.Response is HttpWebResponse response)
                {
                    ReadResponse(response, item, encoding, result);
                    response.Close();
                }
                else
                {
                    // With no response, StatusCode stays at its default of 0 and Html holds the
                    // exception message.
                    result.Html = ex.Message;
                }
            }
            return result;
        }

        private void ReadResponse(HttpWebResponse response, HttpItem item, Encoding encoding, HttpResult result)
        {
            result.StatusCode = response.StatusCode;
            // The raw Set-Cookie header, or null when the reply has none.
            result.Cookie = response.Headers[HttpResponseHeader.SetCookie];
            using (MemoryStream memory = new MemoryStream())
            {
                response.GetResponseStream().CopyTo(memory);
                result.ResultByte = memory.ToArray();
            }
            // ResultByte is always filled. Text decoding is skipped only for Byte, so the default
            // String also yields Html.
            if (item.ResultType != ResultsType.Byte)
            {
                result.Html = encoding.GetString(result.ResultByte);
            }
        }
    }
}
