using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace GarmevexCommon
{
    public class ImageHelper
    {
        /// <summary>
        /// Saves a copy of the image at sourcePath to targetPath, in the source's format, with text
        /// tiled over all of it: drawn in font and color with alpha trans (0 clear, 255 solid),
        /// turned by rotate degrees, repeat pixels between copies.
        /// </summary>
        public static void AddWaterText(string sourcePath, string text, string targetPath, Font font, Color color, int rotate, int repeat, int trans)
        {
            using (Image source = Image.FromFile(sourcePath))
            // A full-colour copy, since a Graphics cannot be made on an indexed image such as a GIF.
            using (Bitmap bitmap = new Bitmap(source.Width, source.Height, PixelFormat.Format32bppArgb))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            using (Brush brush = new SolidBrush(Color.FromArgb(trans, color)))
            {
                graphics.DrawImage(source, 0, 0, source.Width, source.Height);
                SizeF size = graphics.MeasureString(text, font);
                // Turned about the centre, the rows must cover the diagonal to reach every corner.
                float half = (float)Math.Sqrt(source.Width * source.Width + source.Height * source.Height) / 2;
                graphics.TranslateTransform(source.Width / 2f, source.Height / 2f);
                graphics.RotateTransform(-rotate);
                for (float y = -half; y < half; y += size.Height + repeat)
                {
                    for (float x = -half; x < half; x += size.Width + repeat)
                    {
                        graphics.DrawString(text, font, brush, x, y);
                    }
                }
                bitmap.Save(targetPath, source.RawFormat);
            }
        }
    }
}
