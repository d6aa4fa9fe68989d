using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Security.Cryptography;
using System.Web;
using System.Web.SessionState;

namespace CitizenPortal.Job
{
    /// <summary>Serves a new captcha: keeps its text in Session["LoginCaptchaTest"] and writes the text as a PNG image.</summary>
    public class CaptchaGenerator : IHttpHandler, IRequiresSessionState
    {
        private const string Chars = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789";
        private static readonly RandomNumberGenerator m_Random = RandomNumberGenerator.Create();

        public bool IsReusable { get { return true; } }

        public void ProcessRequest(HttpContext context)
        {
            string text = GenerateText(5);
            context.Session["LoginCaptchaTest"] = text;
            context.Response.Cache.SetNoStore();
            context.Response.ContentType = "image/png";
            using (Bitmap image = new Bitmap(130, 40))
            using (Graphics g = Graphics.FromImage(image))
            using (Font font = new Font(FontFamily.GenericMonospace, 18, FontStyle.Bold))
            using (MemoryStream png = new MemoryStream())
            {
                g.Clear(Color.White);
                for (int i = 0; i < text.Length; i++)
                {
                    g.DrawString(text[i].ToString(), font, Brushes.DarkBlue, 6 + 24 * i, 6);
                }
                image.Save(png, ImageFormat.Png);
                png.WriteTo(context.Response.OutputStream);
            }
        }

        public static string GenerateText(int length)
        {
            byte[] bytes = new byte[length];
            m_Random.GetBytes(bytes);
            char[] text = new char[length];
            for (int i = 0; i < length; i++)
            {
                text[i] = Chars[bytes[i] % Chars.Length];
            }
            return new string(text);
        }
    }
}
