/*
 * Shrinks an image stream to fit a box and saves it as JPEG. The scale is the smaller of the width
 * and height ratios, capped at 1, so an image is never enlarged. The stream is rewound before
 * reading and again afterwards, so the caller can read it again from the start.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;

namespace GrassPlantInfo.Utility
{
    /// <summary>
    /// 图片缩放
    /// </summary>
    public static class ImageHelper
    {
        /// <summary>
        /// 按比例缩放到不超过 maxWidth x maxHeight（不放大），存为 JPEG（水印参数不用）
        /// </summary>
        public static void ZoomAuto(Stream fromFile, string savePath, double maxWidth, double maxHeight, string waterText = null, string waterImage = null)
        {
            fromFile.Position = 0;
            using (Image source = Image.FromStream(fromFile))
            {
                // Example: 2000x1000 into 800x600 gives ratios 0.4 and 0.6, so the scale is 0.4
                // and the result is 800x400.
                double scale = Math.Min(1, Math.Min(maxWidth / source.Width, maxHeight / source.Height));
                // Truncation can reach 0 for a very thin image, and the floor of 1 keeps Bitmap
                // from throwing.
                int width = Math.Max(1, (int)(source.Width * scale));
                int height = Math.Max(1, (int)(source.Height * scale));
                using (Bitmap target = new Bitmap(width, height))
                using (Graphics g = Graphics.FromImage(target))
                {
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    g.Clear(Color.White);
                    g.DrawImage(source, 0, 0, width, height);
                    target.Save(savePath, ImageFormat.Jpeg);
                }
            }
            fromFile.Position = 0;
        }
    }
}
