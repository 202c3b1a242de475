/*
 * Holds two ints, xh and isds, and a string list tjs. Unlike Proces_Enty.Datas, tjs has no
 * initializer, so Tjs is null until a list is assigned.
 */
using System.Collections.Generic;

namespace PK10.Main.enty
{
   public class Proces_TJ
    {
        private int xh;

        public int Xh
        {
            get { return xh; }
            set { xh = value; }
        }
        private int isds;

        public int Isds
        {
            get { return isds; }
            set { isds = value; }
        }
        private List<string> tjs;

        public List<string> Tjs
        {
            get { return tjs; }
            set { tjs = value; }
        }
    }

}
