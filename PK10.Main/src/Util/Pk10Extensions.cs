/*
 * List helpers for draws.
 */
using PK10.Main.enty;
using System.Collections.Generic;
using System.Linq;

namespace PK10.Main.Util
{
    public static class Pk10Extensions
    {
        /// <summary>
        /// The list's first draw, or null when it is empty; on pk10DB.Getpk10_history(1) that is the
        /// newest stored draw.
        /// </summary>
        public static Pk10_Enty FindFirst(this List<Pk10_Enty> list)
        {
            return list.FirstOrDefault();
        }
    }
}
