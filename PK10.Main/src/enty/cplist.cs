/*
 * One result row of three strings, keyed c_d, c_r and c_t. Cp110.List and Login_Enty.Kjjl both use
 * this type, so changing a field changes both replies.
 */
using System;
using System.Runtime.Serialization;

namespace PK10.Main.enty
{
    [Serializable]
    [DataContractAttribute]
    class cplist
    {
        [DataMemberAttribute]
        string c_d;
        [DataMemberAttribute]
        string c_r;
        [DataMemberAttribute]
        string c_t;
        public string C_d
        {
            get { return c_d; }
            set { c_d = value; }
        }

        public string C_r
        {
            get { return c_r; }
            set { c_r = value; }
        }

        public string C_t
        {
            get { return c_t; }
            set { c_t = value; }
        }
    }
}
