/*
 * Holds a server reply as a data contract made of an int status, a message and three strings: qh,
 * kjtime and kjhm. Only the private fields carry DataMemberAttribute, so the wire keys are those
 * lower-case field names. The public properties pass values through unchanged.
 */
using System;
using System.Runtime.Serialization;
namespace PK10.Main.enty
{
    /// <summary>
    /// 回桌面检测
    /// </summary>
    [Serializable]
    [DataContractAttribute]
    class BackCheck
    {
        /// <summary>
        /// If the reply has no state key, this stays 0.
        /// </summary>
        [DataMemberAttribute]
        private int state;
        [DataMemberAttribute]
        private string msg;
        [DataMemberAttribute]
        private string qh;
        [DataMemberAttribute]
        private string kjtime;
        [DataMemberAttribute]
        private string kjhm;

        public string Qh
        {
            get { return qh; }
            set { qh = value; }
        }

        public string Kjtime
        {
            get { return kjtime; }
            set { kjtime = value; }
        }

        public string Kjhm
        {
            get { return kjhm; }
            set { kjhm = value; }
        }
        public int State
        {
            get { return state; }
            set { state = value; }
        }

        public string Msg
        {
            get { return msg; }
            set { msg = value; }
        }
    }
}
