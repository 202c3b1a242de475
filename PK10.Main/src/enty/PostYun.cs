/*
 * Builds a request of nine strings for the server. Five keys (su, passwd, zitidx, yanshe, title)
 * match fields of Yuninfo, and sessionkey matches Login_Enty, so values from those replies can be
 * copied across one to one. The id, type and context keys have no counterpart there. Each private
 * field name is the key written on serialization.
 */
using System;
using System.Runtime.Serialization;

namespace PK10.Main.enty
{
    /// <summary>
    /// 云彩票的发号
    /// </summary>
    [Serializable]
    [DataContractAttribute]
    class PostYun
    {
        [DataMemberAttribute]
        private string id;
        [DataMemberAttribute]
        private string sessionkey;
        [DataMemberAttribute]
        private string type;
        [DataMemberAttribute]
        private string su;
        /// <summary>
        /// Written exactly as given: this class applies no hashing or encoding, so whatever the
        /// caller stores is what gets serialized.
        /// </summary>
        [DataMemberAttribute]
        private string passwd;
        [DataMemberAttribute]
        private string zitidx;
        [DataMemberAttribute]
        private string yanshe;
        [DataMemberAttribute]
        private string title;
        [DataMemberAttribute]
        private string context;
        public string Id
        {
            get { return id; }
            set { id = value; }
        }


        public string Sessionkey
        {
            get { return sessionkey; }
            set { sessionkey = value; }
        }


        public string Type
        {
            get { return type; }
            set { type = value; }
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


        public string Title
        {
            get { return title; }
            set { title = value; }
        }


        public string Context
        {
            get { return context; }
            set { context = value; }
        }
    }
}
