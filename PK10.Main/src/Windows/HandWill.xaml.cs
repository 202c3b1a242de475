/*
 * Lets the user enter one draw result by hand. The next period number is worked out from the
 * newest stored draw. The ten numbers are checked and saved through pk10DB. After a successful
 * save, Initdata runs again, so the period number moves on and the input is cleared.
 */
using pk10UI.Controls;
using PK10.Main.enty;
using PK10.Main.Util;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace PK10.Main.Windows
{
    /// <summary>
    /// handWill.xaml 的交互逻辑
    /// </summary>
    public partial class handWill : Pkwindow
    {
        List<Pk10_Enty> intpk10 = new List<Pk10_Enty>();
        public handWill()
        {
            InitializeComponent();
            Initdata();
        }
        void Initdata()
        {
            // The newest stored draw also gives the base time used at save.
            intpk10 = pk10DB.Getpk10_history(1);//取第一期
            if (intpk10.Count > 0)
            {
                // The next period is the newest period plus one; for example, 1000 gives 1001.
                // When nothing is stored, the read-only period box stays empty.
                this.qs_text.Text = (int.Parse(intpk10.FindFirst().Qh) + 1).ToString();
            }
            this.kjh_lr.Text = "";
        }
        private void PkButton_colose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void FButton_Click_clear(object sender, RoutedEventArgs e)
        {
             this.kjh_lr.Text = "";
        }

        private void FButton_Click_add(object sender, RoutedEventArgs e)
        {
            string kjh = this.kjh_lr.Text;
            if (kjh == "")
            {
                MessageBoxx.Info("请输入开奖号",null);
                kjh_lr.Focus(); return;
            }
            // Ten comma-separated entries are required. Each one then removes its own "n," token
            // from a pool of 1 to 10, and there are two pools, one without padding and one with
            // it. A duplicate leaves some token behind, and so does an unknown value.
            string[] kjh_char = kjh.Split(',');
            if (kjh_char.Length != 10)
            {
                MessageBoxx.Info("开奖号格式错误,请检查", null);
                kjh_lr.Focus();
                return;
            }
            string str1 = "1,2,3,4,5,6,7,8,9,10,";
            string str2 = "01,02,03,04,05,06,07,08,09,10,";
            foreach (string str in kjh_char)
            {
                str1 = str1.Replace(str + ",", "");
                str2 = str2.Replace(str + ",", "");
            }
            // Input passes only if one pool is emptied completely, so the numbers must all be
            // unpadded or all padded. For "1,02,…", both pools keep tokens and the input is
            // rejected.
            if (str1 != "" && str2 !="")
            {
                MessageBoxx.Info("开奖号格式错误,请检查", null);
                kjh_lr.Focus();
                return;
            }

            if (this.qs_text.Text == "")
            {
                MessageBoxx.Info("开奖期号为空，请关闭重新打开", null); return;
            }
            // The new draw's time is the newest draw's time plus five minutes, so 12:00:00 becomes
            // 12:05:00. The numbers are stored exactly as typed.
            DateTime yesterday = Convert.ToDateTime(intpk10.FindFirst().Time);
            yesterday = yesterday.AddMinutes(5);
            Pk10_Enty pk = new Pk10_Enty() { Qh = this.qs_text.Text, Time = yesterday.ToString("yyyy-MM-dd HH:mm:ss"), Zjhm = kjh };
            int res = pk10DB.InserIntoPk10_new(pk, false);
            // A result of -9 means the period already exists, 0 means failure, and a positive
            // value means success. Other negative results show no message.
            if (res == -9)
            {
                MessageBoxx.Info("开奖期号数据已存在，不能重复增加", null); return;
            }
            else if (res == 0)
            {
                MessageBoxx.Info("增加失败", null);
            }
            else if (res > 0)
            {
                MessageBoxx.Info("增加成功", null);
                Initdata();
            }
        }
    }
}
