/*
 * Holds the betting-plan tree state. Pk10_TreeTag_ZXfa describes a node added to the tree,
 * Pk10_YHFAJH a plan record used for history checks, Forecast one forecast run, and pk10_Tree a
 * node's tag and display names. All are plain holders whose only logic is constructors that copy
 * arguments into fields. Each is marked [Serializable] and [DataContract], but no field carries
 * DataMemberAttribute, so a data-contract serializer includes none of their members while
 * [Serializable]-based formatters take every private field.
 */
using System;
using System.Windows;
using System.Runtime.Serialization;

namespace PK10.Main.enty
{
    /// <summary>
    /// 投注专线页面添加树枝
    /// </summary>
      [Serializable]
     [DataContractAttribute]
    public   class Pk10_TreeTag_ZXfa
    {
        /// <summary>
        /// 树枝的名称
        /// </summary>
        private string tree_tag;
        /// <summary>
        /// 专线发ID
        /// </summary>
        private string zxfa_id ;
        /// <summary>
        /// 每次买的总倍数
        /// </summary>
        private string fa_gs ;
        /// <summary>
        /// 可见性
        /// </summary>
        private Visibility visib;

        /// <summary>
        /// 树枝邙遽下注的单号
        /// </summary>
        private string sjkid;

        public string Sjkid
        {
            get { return sjkid; }
            set { sjkid = value; }
        }

        /// <summary>
        /// Visibility is the WPF enum, and its default value is Visible. A new node is therefore
        /// shown until Visib is set otherwise.
        /// </summary>
        public Visibility Visib
        {
            get { return visib; }
            set { visib = value; }
        }


        public string Tree_tag
        {
            get { return tree_tag; }
            set { tree_tag = value; }
        }


        public string Zxfa_id
        {
            get { return zxfa_id; }
            set { zxfa_id = value; }
        }

        /// <summary>
        /// Kept as text. Callers doing arithmetic on it must parse it themselves and handle empty
        /// or non-numeric values.
        /// </summary>
        public string Fa_gs
        {
            get { return fa_gs; }
            set { fa_gs = value; }
        }
    }

    /// <summary>
     /// 历史方案检测

     /// </summary>
     [Serializable]
     [DataContractAttribute]
    public class Pk10_YHFAJH
    {
      /// <summary>
      /// Leaves every field null, including check, which the other constructor sets to "1". Code
      /// that reads Check must handle both cases.
      /// </summary>
      public  Pk10_YHFAJH()
        {
        }

      /// <summary>
      /// Copies the six arguments into their fields in order and sets check to "1". Sc_id and
      /// Sc_jhqs are not among the arguments, so they stay null until set through their properties.
      /// For example, new Pk10_YHFAJH(t, "1", "5", x, z, d) gives Qis "1", Mas "5", Check "1" and
      /// Sc_id null. All six arguments are strings, so swapping xtfa_id_in and zxfa_id_in still
      /// compiles and goes unnoticed.
      /// </summary>
      public Pk10_YHFAJH(string treetag_in, string qis_in, string mas_in, string xtfa_id_in, string zxfa_id_in,string dq_fa_in)
        {
            tree_tag = treetag_in;
            qis = qis_in;
            mas = mas_in;
            xtfa_id = xtfa_id_in;
            zxfa_id = zxfa_id_in ;
            dq_fa = dq_fa_in;
            check = "1";
        }
        /// <summary>
        /// 添加树枝的属性
        /// </summary>
        private string tree_tag;
        /// <summary>
        /// 发起始
        /// </summary>
        private string qis;
        /// <summary>
        /// 发结束
        /// </summary>
        private string mas;
        /// <summary>
        /// 树枝共享发ID
        /// </summary>
        private string xtfa_id;
        /// <summary>
        /// 专线发ID
        /// </summary>
        private string zxfa_id;
        /// <summary>
        /// 是否可以更改共享夹
        /// </summary>
        private string dq_fa;
        /// <summary>
        /// 可见性
        /// </summary>
        /// 
        private string check;//切换树节点，将之前的隐藏，显示选节点



        public string Sc_id
        {
            get { return sc_id; }
            set { sc_id = value; }
        }
        /// <summary>
        /// 树枝起始日期
        /// </summary>
        private string sc_id;

        /// <summary>
        /// 树枝起始期号
        /// </summary>
        private string sc_jhqs;

        public string Sc_jhqs
        {
            get { return sc_jhqs; }
            set { sc_jhqs = value; }
        }

        /// <summary>
        /// A string flag rather than a bool. The constructor writes "1", and nothing here defines
        /// any other value.
        /// </summary>
        public string Check
        {
            get { return check; }
            set { check = value; }
        }
       
        public string Dq_fa
        {
            get { return dq_fa; }
            set { dq_fa = value; }
        }
        public string Tree_tag
        {
            get { return tree_tag; }
            set { tree_tag = value; }
        }
        public string Qis
        {
            get { return qis; }
            set { qis = value; }
        }
        public string Mas
        {
            get { return mas; }
            set { mas = value; }
        }
        public string Xtfa_id
        {
            get { return xtfa_id; }
            set { xtfa_id = value; }
        }
        public string Zxfa_id
        {
            get { return zxfa_id; }
            set { zxfa_id = value; }
        }

    }

    
    /// <summary>
    /// 预测
    /// </summary>
    [Serializable]
    [DataContractAttribute]
    public class Forecast
    {
        /// <summary>
        /// Startqh and Endqh are ints, unlike the string period fields of the result entities, so
        /// callers convert values before storing them.
        /// </summary>
        private int startqh;
        private int endqh;
        private string ychm;//预测文本

        /// <summary>
        /// Ychmarr and Ychm are independent fields. Setting one never updates the other, so callers
        /// must keep them in step.
        /// </summary>
        private string[] ychmarr;//预测文本
        public string[] Ychmarr
        {
            get { return ychmarr; }
            set { ychmarr = value; }
        }
        private int ykqis;//亏空期数
        /// <summary>
        /// Isz and Isend default to false, and Ykqis to 0, until they are set.
        /// </summary>
        private bool isz;
        private string zjhm;
        private string zjqh;//最近号码
        private bool isend;

        public bool Isend
        {
            get { return isend; }
            set { isend = value; }
        }

        public string Zjqh
        {
            get { return zjqh; }
            set { zjqh = value; }
        }


        public string Zjhm
        {
            get { return zjhm; }
            set { zjhm = value; }
        }

        public bool Isz
        {
            get { return isz; }
            set { isz = value; }
        }

        public int Ykqis
        {
            get { return ykqis; }
            set { ykqis = value; }
        }
        public int Startqh
        {
            get { return startqh; }
            set { startqh = value; }
        }

        public int Endqh
        {
            get { return endqh; }
            set { endqh = value; }
        }
        public string Ychm
        {
            get { return ychm; }
            set { ychm = value; }
        }

    }

    /// <summary>
    /// 树类型
    /// 一直到保存的树类型
   ///  树标记                                              前一个/当前结点                                                                      母树
    ///  登陆的用户名#前一个peilv#树类型(0:正选(不包含后面的) 1:怪选(不包含前面的) 2:子张(不包含后面的)两个位置正好是0#1和1#0 3:仅追正选)  #追号期数#正选/2面倍数
    ///  u1#2.4#0#10#6                                                            10                                                                   16
     /// </summary>
     [Serializable]
     [DataContractAttribute]
    public  class pk10_Tree
    {
        /// <summary>
        /// Set only through the three-argument constructor or the property. This class never splits
        /// it into the parts described in the class summary.
        /// </summary>
        string tree_tag;

        public  pk10_Tree()
        {

        }
       /// <summary>
       /// Stores the three arguments as given, without checking the tag format.
       /// </summary>
       public pk10_Tree(string treetag,string treename,string treezdxname)
        {
            tree_tag = treetag;
            tree_name = treename;
            tree_zdx_name = treezdxname;
        }



        string tree_name;

        string tree_zdx_name;
        public string Tree_tag
        {
            get { return tree_tag; }
            set { tree_tag = value; }
        }

        public string Tree_name
        {
            get { return tree_name; }
            set { tree_name = value; }
        }
        /// <summary>
        /// 母种打印的名称
        /// </summary>
        public string Tree_zdx_name
        {
            get { return tree_zdx_name; }
            set { tree_zdx_name = value; }
        }
    }
}
