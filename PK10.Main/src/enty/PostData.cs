/*
 * Login request body holding id, psw, versioncode and sessionkey, plus oldpws and newpws for a
 * password change. Fields left unset are serialized as null, because no member turns off
 * EmitDefaultValue.
 */
using System;
using System.Runtime.Serialization;

namespace PK10.Main.enty
{
    /// <summary>
    /// 登陆提交数据实体
    /// </summary>
    [Serializable]
    [DataContractAttribute]
    class PostData
    {
        [DataMemberAttribute]
        private string id;
        [DataMemberAttribute]
        private string versioncode;
        [DataMemberAttribute]
        private string psw;
        [DataMemberAttribute]
        private string sessionkey;

        public string Id
        {
            get { return id; }
            set { id = value; }
        }

        public string Psw
        {
            get { return psw; }
            set { psw = value; }
        }

        public string Sessionkey
        {
            get { return sessionkey; }
            set { sessionkey = value; }
        }


        public string Oldpws
        {
            get { return oldpws; }
            set { oldpws = value; }
        }
        /// <summary>
        /// Declaring the field after its property makes no difference. Without an Order setting,
        /// DataContractSerializer writes members alphabetically, so source order never changes the
        /// output.
        /// </summary>
        [DataMemberAttribute]
        private string oldpws;

        public string Newpws
        {
            get { return newpws; }
            set { newpws = value; }
        }
        [DataMemberAttribute]
        private string newpws;


        public string Versioncode
        {
            get { return versioncode; }
            set { versioncode = value; }
        }
    }
}
