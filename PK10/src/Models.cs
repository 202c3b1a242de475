using System.Collections.Generic;

namespace PK10
{
    /// <summary>One plan of a forecast table: period range, deciding draw, 中/挂/等开中 and the picked values.</summary>
    public class PlanRow
    {
        public string Span { get; set; }
        public string LastTerm { get; set; }
        public string Result { get; set; }
        public string Value { get; set; }
    }

    /// <summary>One condition of the number filter (缩水): whether it applies, its kind and its values.</summary>
    public class Searchcondition
    {
        public bool condition_ischecked;
        public string condition_type;
        public List<string> contents;
    }

    /// <summary>One chat emoticon: its number, picture and tip.</summary>
    public class gifModel
    {
        public int id { get; set; }
        public System.Drawing.Bitmap gifImg { get; set; }
        public string gifTip { get; set; }
    }

    public delegate void MyDelegate();

    public delegate void Deleshowplan();
}
