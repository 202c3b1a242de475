/*
 * Receives the login reply: a status and message, a session key, the tyear and end_date strings,
 * notice text, two video path strings, auto-click coordinates and on/off switches for two login
 * routes, a nested Yuninfo block, update fields and a list of cplist rows. The data-contract
 * serializer fills the private fields by name, so those names are the wire keys. Every flag and
 * coordinate arrives as a string and is not parsed here. An absent key leaves null, or 0 for
 * State.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PK10.Main.enty
{
    /// <summary>
    /// 登陆返回数据
    /// </summary>
    [Serializable]
    [DataContractAttribute]
    class Login_Enty
    {
        /// <summary>
        /// This is an int, unlike the string flags below, so a value that cannot be read as an int
        /// makes deserialization fail instead of arriving as text.
        /// </summary>
        [DataMemberAttribute]
        private int state;
        [DataMemberAttribute]
        private string msg;
        /// <summary>
        /// PostData and PostYun carry the same sessionkey key name, so this reply value is the one
        /// those request objects can send back.
        /// </summary>
        [DataMemberAttribute]
        /// <summary>
        /// 连接服务器的key
        /// </summary>
        private string sessionkey;
        [DataMemberAttribute]
        private string tyear;
        [DataMemberAttribute]
        private string end_date;
        /// <summary>
        /// 登陆公告
        /// </summary>
        [DataMemberAttribute]
        private string loginmsghead;
        [DataMemberAttribute]
        /// <summary>
        /// 登陆公告内容
        /// </summary>
        private string loginmsgcontent;
        [DataMemberAttribute]
        /// <summary>
        /// 视频地址
        /// </summary>
        private string video_path;
        [DataMemberAttribute]
        private string new_video_path;
        /// <summary>
        /// Uses cplist, the same row type as Cp110.List. It is null when the key is missing.
        /// </summary>
        [DataMemberAttribute]
        private List<cplist> kjjl;
        [DataMemberAttribute]
        /// <summary>
        /// 自动点击X
        /// </summary>
        private string qqclickx;
        [DataMemberAttribute]
        /// <summary>
        /// 自动点击Y
        /// </summary>
        private string qqclicky;
        [DataMemberAttribute]
        /// <summary>
        /// 微信的自动点击X
        /// </summary>
        private string wxclickx;
        [DataMemberAttribute]
        /// <summary>
        /// 微信的自动点击Y
        /// </summary>
        private string wxclicky;
        [DataMemberAttribute]
        /// <summary>
        /// 是否关闭QQ登陆
        /// </summary>
        private string qq_close;
        [DataMemberAttribute]
        /// <summary>
        /// 是否关闭微信登陆
        /// </summary>
        private string wx_close;
        /// <summary>
        /// A nested data contract, filled only when the reply has a yuninfo object. Its contents
        /// are keyed by Yuninfo's own field names.
        /// </summary>
        [DataMemberAttribute]
        /// <summary>
        /// 云彩票的信息
        /// </summary>
        private Yuninfo yuninfo;
        /// <summary>
        /// This key is spelled forceupdate here but froceupdate in VersionEnty, so the two replies
        /// use different keys for the update switch. Both spellings must stay as they are.
        /// </summary>
        [DataMemberAttribute]
        /// <summary>
        /// 是否强制更新
        /// </summary>
        private string forceupdate;
        [DataMemberAttribute]
        /// <summary>
        /// 更新下载的URL
        /// </summary>
        private string downurl;
        [DataMemberAttribute]
        /// <summary>
        /// 云彩票登陆后查看历史开奖记录的密码
        /// </summary>
        private string yunpasswd;
             

        /// <summary>
        /// The serializer ignores these properties, so their names and order can change without
        /// affecting what is read from the reply.
        /// </summary>
        public string New_video_path
        {
            get { return new_video_path; }
            set { new_video_path = value; }
        }

        public string Yunpasswd
        {
            get { return yunpasswd; }
            set { yunpasswd = value; }
        }

        public string Forceupdate
        {
            get { return forceupdate; }
            set { forceupdate = value; }
        }

        public string Downurl
        {
            get { return downurl; }
            set { downurl = value; }
        }

        public List<cplist> Kjjl
        {
            get { return kjjl; }
            set { kjjl = value; }
        }

        public Yuninfo Yuninfo
        {
            get { return yuninfo; }
            set { yuninfo = value; }
        }

        public int State
        {
            get { return state; }
            set { state = value; }
        }
        public string Qqclickx
        {
            get { return qqclickx; }
            set { qqclickx = value; }
        }

        public string Qqclicky
        {
            get { return qqclicky; }
            set { qqclicky = value; }
        }

        public string Wxclickx
        {
            get { return wxclickx; }
            set { wxclickx = value; }
        }
        public string Wxclicky
        {
            get { return wxclicky; }
            set { wxclicky = value; }
        }


        public string Msg
        {
            get { return msg; }
            set { msg = value; }
        }


        public string Sessionkey
        {
            get { return sessionkey; }
            set { sessionkey = value; }
        }


        public string Tyear
        {
            get { return tyear; }
            set { tyear = value; }
        }


        public string End_date
        {
            get { return end_date; }
            set { end_date = value; }
        }


        public string Loginmsghead
        {
            get { return loginmsghead; }
            set { loginmsghead = value; }
        }


        public string Loginmsgcontent
        {
            get { return loginmsgcontent; }
            set { loginmsgcontent = value; }
        }


        public string Video_path
        {
            get { return video_path; }
            set { video_path = value; }
        }


        public string Wx_close
        {
            get { return wx_close; }
            set { wx_close = value; }
        }


        public string Qq_close
        {
            get { return qq_close; }
            set { qq_close = value; }
        }
    }
}
