/*
 * One batch of system plans handed to a ProcessZh.Get_One_TJ worker thread.
 */
using PK10.Main.enty;
using System.Collections.Generic;

namespace PK10.Main.Util
{
    public class XtFa_YC
    {
        /// <summary>
        /// 玩法、期数、码数
        /// </summary>
        public Pk10_YHFAJH Demain { get; set; }
        /// <summary>
        /// 本线程计算的方案
        /// </summary>
        public List<FaClass> Fa { get; set; }
        /// <summary>
        /// 统计的预测条数减一
        /// </summary>
        public int Show_zjqs { get; set; }
    }
}
