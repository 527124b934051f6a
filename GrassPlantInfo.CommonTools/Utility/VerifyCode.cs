using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace GrassPlantInfo.Utility
{
    /// <summary>
    /// 验证码：生成随机码并画成 JPEG 图片
    /// </summary>
    public class VerifyCode
    {
        private const string Chars = "23456789ABCDEFGHJKLMNPQRSTUVWXYZ";
        private readonly Random random = new Random();

        public string GenerateCheckCode(int length)
        {
            char[] code = new char[length];
            for (int i = 0; i < length; i++)
            {
                code[i] = Chars[random.Next(Chars.Length)];
            }
            return new string(code);
        }

        public byte[] CreateCheckCodeImage(string checkCode)
        {
            // The width allows 18 pixels per character plus 10 of margin, so a 4-character code
            // gives an 82x30 image.
            using (Bitmap image = new Bitmap(checkCode.Length * 18 + 10, 30))
            using (Graphics g = Graphics.FromImage(image))
            using (Font font = new Font(FontFamily.GenericSansSerif, 14, FontStyle.Bold))
            using (MemoryStream ms = new MemoryStream())
            {
                g.Clear(Color.White);
                for (int i = 0; i < 10; i++)
                {
                    g.DrawLine(Pens.Silver, random.Next(image.Width), random.Next(image.Height), random.Next(image.Width), random.Next(image.Height));
                }
                g.DrawString(checkCode, font, Brushes.DarkBlue, 4, 4);
                image.Save(ms, ImageFormat.Jpeg);
                // ToArray copies the bytes out before the using blocks dispose the stream.
                return ms.ToArray();
            }
        }
    }
}
