using System;
using System.Windows.Controls;
using System.Windows.Threading;

namespace pk10UI.Controls
{
    /// <summary>
    /// 开奖倒计时: shows the next period and the time left to its draw. Draws fall every five
    /// minutes (as HandWill dates a manual draw five minutes after the last), willopentime
    /// seconds after each five-minute mark of the clock.
    /// </summary>
    public partial class Countdown : UserControl
    {
        private static readonly TimeSpan Period = TimeSpan.FromMinutes(5);
        private readonly DispatcherTimer timer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(1) };
        private TimeSpan offset;
        private DateTime drawtime;

        public Countdown()
        {
            InitializeComponent();
            timer.Tick += (s, e) => Show();
        }

        /// <summary>
        /// 切换到下一期: the count runs to the next draw time from now.
        /// </summary>
        public void SetNextQh(string qh)
        {
            qh_run.Text = qh;
            drawtime = NextDrawTime();
            Show();
        }

        /// <summary>
        /// 开始计时; willopentime = seconds after each five-minute mark at which a draw opens.
        /// </summary>
        public void start(string willopentime)
        {
            int seconds;
            int.TryParse(willopentime, out seconds);
            offset = TimeSpan.FromSeconds(seconds);
            drawtime = NextDrawTime();
            Show();
            timer.Start();
        }

        private DateTime NextDrawTime()
        {
            DateTime now = DateTime.Now;
            long p = Period.Ticks, t = (now.TimeOfDay - offset).Ticks;
            return now.AddTicks(p - ((t % p) + p) % p);
        }

        /// <summary>
        /// "mm:ss" left, or 开奖中 once the time is up and the period has not been drawn yet.
        /// </summary>
        private void Show()
        {
            TimeSpan left = drawtime - DateTime.Now;
            time_text.Text = left > TimeSpan.Zero ? left.ToString(@"mm\:ss") : "开奖中";
        }
    }
}
