/*
 * Draws plan text as a picture for the chat programs: the text in one colour on a plain background.
 */
using System;
using System.Drawing;
using System.Drawing.Text;

namespace PK10.Main.Util
{
    public static class TextToImage
    {
        public static Bitmap TextToBitmap(string text, Font font, Color backColor, Color textColor)
        {
            text = text ?? "";
            SizeF size;
            using (Bitmap probe = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(probe))
            {
                size = g.MeasureString(text, font);
            }
            int width = Math.Max(1, (int)Math.Ceiling(size.Width) + 10);
            int height = Math.Max(1, (int)Math.Ceiling(size.Height) + 10);
            Bitmap bmp = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bmp))
            using (Brush brush = new SolidBrush(textColor))
            {
                g.Clear(backColor);
                g.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
                g.DrawString(text, font, brush, 5, 5);
            }
            return bmp;
        }
    }
}
