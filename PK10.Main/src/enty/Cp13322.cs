/*
 * Maps a results-feed reply with three strings, preissue, predrawcode and predrawtime, read
 * through the private field names as data-contract keys.
 */
using System;
using System.Runtime.Serialization;

namespace PK10.Main.enty
{
    [Serializable]
    [DataContractAttribute]
    class Cp13322
    {

        /// <summary>
        /// Values are kept as text, and any number or date parsing is left to the caller. An absent
        /// key leaves null.
        /// </summary>
        [DataMemberAttribute]
        private string preissue;
        [DataMemberAttribute]
        private string predrawcode;
        [DataMemberAttribute]
        private string predrawtime;

        public string Preissue
        {
            get { return preissue; }
            set { preissue = value; }
        }

        public string Predrawcode
        {
            get { return predrawcode; }
            set { predrawcode = value; }
        }

        public string Predrawtime
        {
            get { return predrawtime; }
            set { predrawtime = value; }
        }
    }
}
