using System;
using System.Collections.Generic;

namespace PK10
{
    /// <summary>The logged-in user's row of pk10_user.</summary>
    public struct UserInfo
    {
        public int uid;
        public string username;
        /// <summary>0 single user, 2 standalone.</summary>
        public int level;
        /// <summary>The group owner's username.</summary>
        public string belongto;
        public DateTime purchase_datetime;
        /// <summary>Days from purchase_datetime; -1 unlimited.</summary>
        public int purchase_length;
        public bool is_forbidden;
        public string login_ip;
    }

    /// <summary>QFConfig.xml: rows per plan sent, whether each row shows its draw, picture font colour.</summary>
    public class QF_Conf
    {
        public int shownum = 5;
        public bool appendkjdata = true;
        public string picfontcolor = "#FF4682B4";
    }

    /// <summary>WXConfig.xml: WeChat targets ("Y" in WXnames_checked marks one chosen), text around the plans, send format, delay and click point.</summary>
    public class WX_Config
    {
        public List<string> WXnames = new List<string>();
        public List<string> WXnames_checked = new List<string>();
        public string header = "北京PK10";
        public string ads = "青禾提醒你：小心理财，谨慎投资！";
        public string format = "文字";
        public int delay = 5;
        public int x = 200;
        public int y = 700;
    }

    /// <summary>SoftConfig.xml: text before and after the plans sent to the chat room.</summary>
    public class Soft_Config
    {
        public string header;
        public string ads;
    }

    /// <summary>QQ group targets and the text before and after the plans sent to them.</summary>
    public class Qun_Config
    {
        public List<string> QQnames = new List<string>();
        public string header;
        public string ads;
    }

    /// <summary>The user's group: owner, size, members and members online.</summary>
    public struct qun_info
    {
        public string qunzhu;
        public int qun_size;
        public int qun_members_count;
        public int qun_online_count;
    }
}
