/*
 * Maps a result-feed reply made of nine strings and a list of cplist rows. The data-contract
 * serializer fills them through the private field names, so those names are the wire keys.
 * Renaming a property is harmless, but renaming a field stops its key from being read. Nothing is
 * validated or converted, so every value stays the raw string that was sent.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
namespace PK10.Main.enty
{
    /// <summary>
    /// 开奖接口
    /// </summary>
    [Serializable]
    [DataContractAttribute]
    class Cp110
    {
        [DataMemberAttribute]
        private string c;
        [DataMemberAttribute]
        private string c_d;
        [DataMemberAttribute]
        private string c_t;
        [DataMemberAttribute]
        private string l_c;
        [DataMemberAttribute]
        private string l_d;
        [DataMemberAttribute]
        private string l_r;
        [DataMemberAttribute]
        private string l_t;
        [DataMemberAttribute]
        private string m;
        [DataMemberAttribute]
        private string n_t;
        /// <summary>
        /// Stays null when the reply has no list key. There is no initializer, and the
        /// data-contract serializer does not run constructors, so callers must check for null
        /// before iterating.
        /// </summary>
        [DataMemberAttribute]
        private List<cplist> list;

        public List<cplist> List
        {
            get { return list; }
            set { list = value; }
        }
        public string C
        {
            get { return c; }
            set { c = value; }
        }

        public string C_d
        {
            get { return c_d; }
            set { c_d = value; }
        }

        public string C_t
        {
            get { return c_t; }
            set { c_t = value; }
        }

        public string L_c
        {
            get { return l_c; }
            set { l_c = value; }
        }

        public string L_d
        {
            get { return l_d; }
            set { l_d = value; }
        }

        public string L_r
        {
            get { return l_r; }
            set { l_r = value; }
        }

        public string L_t
        {
            get { return l_t; }
            set { l_t = value; }
        }

        public string M
        {
            get { return m; }
            set { m = value; }
        }

        public string N_t
        {
            get { return n_t; }
            set { n_t = value; }
        }
    }
}
