/*
 * Holds one pushed result as three strings: qh, zjhm and time. Unlike the data contracts beside
 * it, none of its fields carries DataMemberAttribute. A DataContractSerializer therefore includes
 * none of them, while formatters that rely on [Serializable] take all three.
 */
using System;
using System.Runtime.Serialization;

namespace PK10.Main.enty
{
    /// <summary>
    /// 开奖结果推送
    /// </summary>
       [Serializable]
      [DataContractAttribute]
    public   class Pk10_Enty
    {
        string qh;
        string zjhm;
        string time;

        public string Qh
        {
            get { return qh; }
            set { qh = value; }
        }

        public string Zjhm
        {
            get { return zjhm; }
            set { zjhm = value; }
        }
        public string Time
        {
            get { return time; }
            set { time = value; }
        }

    }
}
