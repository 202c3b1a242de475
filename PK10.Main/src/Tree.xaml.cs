/*
 * Carries one scheme's figures: its number (FaBh), three pairs of counters, how many have been
 * drawn, an accuracy value with its display colour, and the formula text. The add-scheme dialog
 * reads FaBh from one of these.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using PK10.Main.Windows;
using PK10.Main.Util;
using System.Windows.Threading;
using pk10UI.Controls;

namespace PK10.Main
{
    public class FaClass
    {
        public int FaBh { get; set; } // 方案编号
        public int DaDui { get; set; } // 大对
        public int DaCuo { get; set; } //大错
        public int GongDui { get; set; } // 公对
        public int GongCuo { get; set; } //公错
        public int XianDui { get; set; }   // 闲对
        public int XianCuo { get; set; } //闲错
        public int YiKai { get; set; }  // 已开
        public double ZunQueLu { get; set; } // 准确率
        public string GongShi { get; set; } // 公式
        public string ZunQueLucolor { get; set; } // 颜色
    }
}
