/*
 * Returns the outcome of a processing step as a flag, a message and a list of strings. The
 * initializers set these to false, "" and an empty list, so Datas can be used at once unless a
 * caller assigns null through its setter.
 */
using System.Collections.Generic;

namespace PK10.Main.enty
{
    /// <summary>
    /// 处理过程返回数据
    /// </summary>
    public  class Proces_Enty
    {
        bool state=false;
        string msg="";
        List<string> datas = new List<string>();

        public bool State
        {
            get { return state; }
            set { state = value; }
        }
        public string Msg
        {
            get { return msg; }
            set { msg = value; }
        }

        public List<string> Datas
        {
            get { return datas; }
            set { datas = value; }
        }
    }
}
