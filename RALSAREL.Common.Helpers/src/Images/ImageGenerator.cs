/*
 * Renders text, optionally preceded by an icon, onto a transparent bitmap. Text is measured on a
 * throwaway 1x1 bitmap, then the real bitmap is sized to fit, filled red, drawn on, and red made
 * transparent.
 */
using System.Drawing;
using System.Security.Cryptography;

namespace RALSAREL.Common.Helpers.Images
{
    public class ImageGenerator
    {
        public static Bitmap GetBitmap(string text, Color textColor, Image icon)
        {
            Font font = new Font(new FontFamily("Arial"), 8, FontStyle.Regular);
            Graphics g = Graphics.FromImage(new Bitmap(1, 1));
            Size textSize = g.MeasureString(text, font).ToSize();

            int iconWidth = icon?.Width ?? 0;
            int iconHeight = icon?.Height ?? 0;
            // A 4-pixel gap separates icon and text: 50-pixel text with a 16-pixel icon gives 70.
            int captchaImageWidth = textSize.Width + iconWidth + 4;
            int captchaImageHeight = System.Math.Max(textSize.Height, iconHeight);
            Bitmap captchaImage = new Bitmap(captchaImageWidth, captchaImageHeight);
            g = Graphics.FromImage(captchaImage);
            g.FillRectangle(Brushes.Red, new Rectangle(0, 0, captchaImageWidth, captchaImageHeight));

            if (icon != null)
                g.DrawImage(icon, new Rectangle(0, 0, iconWidth, iconHeight));
            g.DrawString(text, font, new SolidBrush(textColor), iconWidth + 4, 0);
            // Any pure red pixels in the icon or text also turn transparent.
            captchaImage.MakeTransparent(Color.Red);

            return captchaImage;
        }
    }
}
