using System;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;

// In PK10.Main (not .Util) so that Windows/Updata.xaml.cs, which has no using of PK10.Main.Util, sees it.
namespace PK10.Main
{
    /// <summary>
    /// JSON of the DataContract entities (enty/), keyed by their data member names.
    /// </summary>
    public class JsonHelper
    {
        /// <summary>
        /// default (null) when the text is no JSON of T.
        /// </summary>
        public static T parse<T>(string json)
        {
            try
            {
                DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(T));
                using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(json)))
                {
                    return (T)ser.ReadObject(ms);
                }
            }
            catch (Exception)
            {
                return default(T);
            }
        }

        public static string stringify(object obj)
        {
            DataContractJsonSerializer ser = new DataContractJsonSerializer(obj.GetType());
            using (MemoryStream ms = new MemoryStream())
            {
                ser.WriteObject(ms, obj);
                return Encoding.UTF8.GetString(ms.ToArray());
            }
        }
    }
}
