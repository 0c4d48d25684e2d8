/*
 * Encodes text as a QR code with medium error correction, renders it as a PNG at 10 pixels per
 * module, and scales the result to the requested size.
 */
using System.Drawing;
using System.IO;
using QRCoder;

namespace v2rayN.Handler
{
    static class QRCodeHelper
    {
        /// <summary>
        /// 内容的二维码图片，缩放到给定大小
        /// </summary>
        public static Image GetQRCode(string content, int width, int height)
        {
            using (QRCodeGenerator generator = new QRCodeGenerator())
            using (QRCodeData data = generator.CreateQrCode(content, QRCodeGenerator.ECCLevel.M))
            using (MemoryStream stream = new MemoryStream(new PngByteQRCode(data).GetGraphic(10)))
            using (Image image = Image.FromStream(stream))
            {
                // A Bitmap copy is returned because the decoded image is disposed along with its
                // stream when the using blocks end.
                return new Bitmap(image, width, height);
            }
        }
    }
}
