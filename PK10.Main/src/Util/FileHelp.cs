using System;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Microsoft.Win32;
using Visifire.Charts;

namespace PK10.Main.Util
{
    /// <summary>
    /// 文件帮助类: save dialogs, chart export and plain text output.
    /// </summary>
    public class FileHelp
    {
        /// <summary>
        /// Line breaks of editor text as one "\r\n" each, without the break the editor adds at the end.
        /// </summary>
        public static string replacernh(string text)
        {
            return (text ?? "").Replace("\r\n", "\n").Replace("\n", "\r\n").TrimEnd('\r', '\n');
        }

        /// <summary>
        /// Asks where to save a picture; "" when cancelled.
        /// </summary>
        public static string Savefile_jpeg()
        {
            return Savefile("图片文件(*.png)|*.png", ".png");
        }

        /// <summary>
        /// Asks where to save a text file; "" when cancelled.
        /// </summary>
        public static string Savefile_text()
        {
            return Savefile("文本文件(*.txt)|*.txt", ".txt");
        }

        private static string Savefile(string filter, string ext)
        {
            SaveFileDialog dialog = new SaveFileDialog { Filter = filter, DefaultExt = ext, AddExtension = true };
            return dialog.ShowDialog() == true ? dialog.FileName : "";
        }

        /// <summary>
        /// Writes the chart as it is shown to a PNG file.
        /// </summary>
        public static void ExportToPng(Uri path, Chart chart)
        {
            int width = (int)Math.Max(1, chart.ActualWidth), height = (int)Math.Max(1, chart.ActualHeight);
            RenderTargetBitmap bitmap = new RenderTargetBitmap(width, height, 96, 96, PixelFormats.Pbgra32);
            DrawingVisual visual = new DrawingVisual();
            using (DrawingContext context = visual.RenderOpen())
            {
                context.DrawRectangle(new VisualBrush(chart), null, new Rect(0, 0, width, height));
            }
            bitmap.Render(visual);
            PngBitmapEncoder encoder = new PngBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(bitmap));
            using (FileStream stream = File.Create(path.LocalPath))
            {
                encoder.Save(stream);
            }
        }

        public static void WriteText(string path, string text)
        {
            File.WriteAllText(path, text, Encoding.UTF8);
        }

        public static bool isNumberic(string text, out int number)
        {
            return int.TryParse(text, out number);
        }
    }
}
