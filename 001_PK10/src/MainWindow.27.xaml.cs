using System;
using System.Collections.Generic;
using WPF.DazzleUI2.Controls;

namespace PK10
{
    public partial class MainWindow : DazzleWindow
    {
        private void draw_zhonghefenxi(object treeItem)
        {
            throw new NotImplementedException(); // issue 8
        }

        private void draw_zhibiaotongjing(object treeItem)
        {
            throw new NotImplementedException(); // issue 8
        }

        public void Qun_Send(List<string> messages)
        {
            throw new NotImplementedException(); // issue 8
        }

        public void WX_Send(List<string> messages)
        {
            throw new NotImplementedException(); // issue 8
        }

        public void Soft_Send(List<string> messages)
        {
            throw new NotImplementedException(); // issue 8
        }
    }
}
