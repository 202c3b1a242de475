using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;

namespace PK10
{
    /// <summary>The window the tool windows (Dadi, Formula, GongshiWindow) are built on.</summary>
    public class MyMacClass : Window
    {
        public MyMacClass()
        {
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
        }
    }

    /// <summary>Hosts any Visual (Child) as an element of the layout.</summary>
    [ContentProperty("Child")]
    public class VisualWrapper : FrameworkElement
    {
        private Visual child;

        public Visual Child
        {
            get { return child; }
            set
            {
                if (child != null) RemoveVisualChild(child);
                child = value;
                if (child != null) AddVisualChild(child);
                InvalidateMeasure();
            }
        }

        protected override int VisualChildrenCount { get { return child == null ? 0 : 1; } }

        protected override Visual GetVisualChild(int index) { return child; }

        protected override System.Windows.Size MeasureOverride(System.Windows.Size availableSize)
        {
            UIElement e = child as UIElement;
            if (e == null) return new System.Windows.Size();
            e.Measure(availableSize);
            return e.DesiredSize;
        }

        protected override System.Windows.Size ArrangeOverride(System.Windows.Size finalSize)
        {
            (child as UIElement)?.Arrange(new Rect(finalSize));
            return finalSize;
        }
    }

    /// <summary>A line of text (the items of ItemsSource one after another) that scrolls from right to left without end.</summary>
    public class MarqueeControl : UserControl
    {
        private readonly Canvas canvas = new Canvas { ClipToBounds = true };
        private readonly TextBlock text = new TextBlock { VerticalAlignment = VerticalAlignment.Center };
        private IEnumerable itemsSource;

        public MarqueeControl()
        {
            canvas.Children.Add(text);
            Content = canvas;
            SizeChanged += (s, e) => Restart();
        }

        public IEnumerable ItemsSource
        {
            get { return itemsSource; }
            set
            {
                itemsSource = value;
                text.Text = value == null ? "" : string.Join("        ", value.Cast<object>());
                Restart();
            }
        }

        private void Restart()
        {
            text.BeginAnimation(Canvas.LeftProperty, null);
            text.Measure(new System.Windows.Size(double.PositiveInfinity, double.PositiveInfinity));
            double width = text.DesiredSize.Width, from = ActualWidth;
            Canvas.SetTop(text, Math.Max(0, (ActualHeight - text.DesiredSize.Height) / 2));
            if (width == 0 || from == 0) return;
            DoubleAnimation move = new DoubleAnimation(from, -width, TimeSpan.FromSeconds((from + width) / 50));
            move.RepeatBehavior = RepeatBehavior.Forever;
            text.BeginAnimation(Canvas.LeftProperty, move);
        }
    }

    /// <summary>An Image showing a System.Drawing bitmap; an animated GIF plays its frames.</summary>
    public class AnimatedImage : System.Windows.Controls.Image
    {
        private Bitmap bitmap;
        private bool animating;

        public AnimatedImage()
        {
            Loaded += (s, e) => StartAnimation();
            Unloaded += (s, e) => StopAnimation();
        }

        public Bitmap AnimatedBitmap
        {
            get { return bitmap; }
            set
            {
                StopAnimation();
                bitmap = value;
                Source = bitmap == null ? null : CurrentFrame();
                if (IsLoaded) StartAnimation();
            }
        }

        private void StartAnimation()
        {
            if (animating || bitmap == null || !ImageAnimator.CanAnimate(bitmap)) return;
            ImageAnimator.Animate(bitmap, OnFrameChanged);
            animating = true;
        }

        private void StopAnimation()
        {
            if (!animating) return;
            ImageAnimator.StopAnimate(bitmap, OnFrameChanged);
            animating = false;
        }

        private void OnFrameChanged(object sender, EventArgs e)
        {
            Dispatcher.BeginInvoke(new Action(() =>
            {
                if (!animating || sender != bitmap) return;
                ImageAnimator.UpdateFrames(bitmap);
                Source = CurrentFrame();
            }));
        }

        private BitmapSource CurrentFrame()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                lock (bitmap) bitmap.Save(ms, ImageFormat.Png);
                ms.Position = 0;
                BitmapImage frame = new BitmapImage();
                frame.BeginInit();
                frame.CacheOption = BitmapCacheOption.OnLoad;
                frame.StreamSource = ms;
                frame.EndInit();
                frame.Freeze();
                return frame;
            }
        }
    }
}

namespace PK10
{
    /// <summary>A toolkit message box with the owner's messageBoxStyle, as the windows show their notices.</summary>
    internal static class Notice
    {
        public static void Show(FrameworkElement owner, string text)
        {
            Xceed.Wpf.Toolkit.MessageBox box = new Xceed.Wpf.Toolkit.MessageBox();
            box.Caption = "消息提示";
            box.Text = text;
            box.Width = 300;
            box.Style = owner.TryFindResource("messageBoxStyle") as Style;
            box.ShowDialog();
        }
    }
}
