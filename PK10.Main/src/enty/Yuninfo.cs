/*
 * A nested block inside Login_Enty, filled by the data-contract serializer from the yuninfo object
 * of the login reply. Its six strings are stored as sent. Five of them share key names with
 * PostYun, whose request can carry the same values back.
 */
using System;
using System.Runtime.Serialization;

namespace PK10.Main.enty
{
    /// <summary>
    /// 云彩票的发号信息
    /// </summary>
    [Serializable]
    [DataContractAttribute]
    public class Yuninfo
    {
        /// <summary>
        /// Arrives as a ready-made string; this class computes nothing from it.
        /// </summary>
        [DataMemberAttribute]
        private string useridmd5;
        [DataMemberAttribute]
        private string su;
        [DataMemberAttribute]
        private string passwd;
        [DataMemberAttribute]
        private string zitidx;
        [DataMemberAttribute]
        private string yanshe;
        [DataMemberAttribute]
        private string title;

        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        public string Useridmd5
        {
            get { return useridmd5; }
            set { useridmd5 = value; }
        }


        public string Su
        {
            get { return su; }
            set { su = value; }
        }


        public string Passwd
        {
            get { return passwd; }
            set { passwd = value; }
        }


        public string Zitidx
        {
            get { return zitidx; }
            set { zitidx = value; }
        }


        public string Yanshe
        {
            get { return yanshe; }
            set { yanshe = value; }
        }
    }
}
