/*
 * Receives version-update information as five strings (version, url, froceupdate, msg and
 * versioncode), keyed by the private field names. Nothing here compares versions; any check
 * against the local version happens wherever Versioncode is read.
 */
using System;
using System.Runtime.Serialization;
namespace PK10.Main.enty
{
    /// <summary>
    /// 版本升级信息
    /// </summary>
    [Serializable]
    [DataContractAttribute]
    public class VersionEnty
    {
        /// <summary>
        /// 最新版本
        /// </summary>
        [DataMemberAttribute]
        private string version;
        /// <summary>
        /// 服务器传来的URL
        /// </summary>
        [DataMemberAttribute]
        private string url;
        /// <summary>
        /// 是否强制更新
        /// </summary>
        [DataMemberAttribute]
        private string froceupdate;
        /// <summary>
        /// 消息
        /// </summary>
        [DataMemberAttribute]
        private string msg;
        /// <summary>
        /// Uses the same key as PostData.versioncode, the value the client sends, so the reply can
        /// be matched against the request.
        /// </summary>
        [DataMemberAttribute]
        private string versioncode;


        /// <summary>
        /// 服务器传来的版本代码，查看是否和本地版本对应，如果没有对应取消删除
        /// </summary>
        public string Versioncode
        {
            get { return versioncode; }
            set { versioncode = value; }
        }

        /// <summary>
        /// The property and key keep the froceupdate spelling. Correcting it would stop the reply
        /// value from being read.
        /// </summary>
        public string Froceupdate
        {
            get { return froceupdate; }
            set { froceupdate = value; }
        }

        public string Msg
        {
            get { return msg; }
            set { msg = value; }
        }

        public string Version
        {
            get { return version; }
            set { version = value; }
        }
        public string Url
        {
            get { return url; }
            set { url = value; }
        }
    }
}
