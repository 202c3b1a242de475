using System.Linq;
using System.Windows.Controls;

namespace pk10UI.Controls
{
    /// <summary>
    /// 最新开奖: the period and its ten numbers as balls.
    /// </summary>
    public partial class LotteryNumber : UserControl
    {
        public LotteryNumber()
        {
            InitializeComponent();
        }

        /// <summary>
        /// kjh is the draw as "1,2,...,10"; each number shows with two digits.
        /// </summary>
        public void SetLotteryNumber(string qh, string kjh)
        {
            qh_text.Text = "第" + qh + "期";
            kjh_list.ItemsSource = (kjh ?? "").Split(',').Where(s => s.Trim() != "").Select(s => s.Trim().PadLeft(2, '0')).ToArray();
        }
    }
}
