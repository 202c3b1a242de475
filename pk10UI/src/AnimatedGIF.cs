using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

namespace pk10UI.Controls
{
    /// <summary>
    /// 播放 GIF: GIFSource is a file path; its frames are composed to full images once and
    /// stepped on a DispatcherTimer while the control is visible.
    /// </summary>
    public class AnimatedGIF : Image
    {
        public static readonly DependencyProperty GIFSourceProperty =
            DependencyProperty.Register("GIFSource", typeof(string), typeof(AnimatedGIF), new PropertyMetadata("", (d, e) => ((AnimatedGIF)d).Load()));

        public string GIFSource
        {
            get { return (string)GetValue(GIFSourceProperty); }
            set { SetValue(GIFSourceProperty, value); }
        }

        private readonly List<BitmapSource> frames = new List<BitmapSource>();
        private readonly List<TimeSpan> delays = new List<TimeSpan>();
        private readonly DispatcherTimer timer = new DispatcherTimer();
        private int frame;

        public AnimatedGIF()
        {
            timer.Tick += (s, e) => Show((frame + 1) % frames.Count);
            IsVisibleChanged += (s, e) => Play();
        }

        private void Load()
        {
            timer.Stop();
            frames.Clear();
            delays.Clear();
            Source = null;
            if (string.IsNullOrEmpty(GIFSource) || !File.Exists(GIFSource)) return;
            var decoder = new GifBitmapDecoder(new Uri(Path.GetFullPath(GIFSource)), BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.OnLoad);
            BitmapMetadata gm;
            try { gm = decoder.Metadata; } catch (NotSupportedException) { gm = null; }
            int w = Query(gm, "/logscrdesc/Width", decoder.Frames[0].PixelWidth);
            int h = Query(gm, "/logscrdesc/Height", decoder.Frames[0].PixelHeight);
            Rect full = new Rect(0, 0, w, h), clear = Rect.Empty;
            BitmapSource back = null;
            foreach (BitmapFrame f in decoder.Frames)
            {
                var md = f.Metadata as BitmapMetadata;
                Rect r = new Rect(Query(md, "/imgdesc/Left", 0), Query(md, "/imgdesc/Top", 0), f.PixelWidth, f.PixelHeight);
                var dv = new DrawingVisual();
                using (DrawingContext dc = dv.RenderOpen())
                {
                    // 先画上一帧留下的画面 (按上一帧的处置方式清掉一块), 再画本帧
                    if (back != null)
                    {
                        if (!clear.IsEmpty) dc.PushClip(new CombinedGeometry(GeometryCombineMode.Exclude, new RectangleGeometry(full), new RectangleGeometry(clear)));
                        dc.DrawImage(back, full);
                        if (!clear.IsEmpty) dc.Pop();
                    }
                    dc.DrawImage(f, r);
                }
                var bmp = new RenderTargetBitmap(w, h, 96, 96, PixelFormats.Pbgra32);
                bmp.Render(dv);
                bmp.Freeze();
                frames.Add(bmp);
                int delay = Query(md, "/grctlext/Delay", 0);
                delays.Add(TimeSpan.FromMilliseconds(delay > 0 ? delay * 10 : 100));
                int disposal = Query(md, "/grctlext/Disposal", 0);
                if (disposal != 3) { back = bmp; clear = disposal == 2 ? r : Rect.Empty; }
            }
            Show(0);
            Play();
        }

        private void Show(int i)
        {
            frame = i;
            Source = frames[i];
            timer.Interval = delays[i];
        }

        private void Play()
        {
            if (IsVisible && frames.Count > 1) timer.Start(); else timer.Stop();
        }

        private static int Query(BitmapMetadata md, string query, int fallback)
        {
            try
            {
                object v = md != null && md.ContainsQuery(query) ? md.GetQuery(query) : null;
                return v == null ? fallback : Convert.ToInt32(v);
            }
            catch (NotSupportedException) { return fallback; }
        }
    }
}
