/*
 * Holds the text, background colour and foreground colour for ten numbered display slots, as
 * strings a WPF binding can read. The constructor gives every slot fixed default colours.
 * SetTjForegroud overwrites all ten foregrounds, SetText fills the texts from a comma list, and
 * checkedText recolours one slot. Later calls overwrite earlier ones, so to keep a per-slot
 * colour, call checkedText after SetTjForegroud. The class raises no property-change events, so a
 * binding sees new values only when it is evaluated again.
 */
using System;

namespace PK10.Main.enty
{
    public class TextBlockTValue
    {
        /// <summary>
        /// 开奖文字颜色
        /// </summary>
        public string N1Foregroud { get; set; }
        /// <summary>
        /// 开奖文字颜色
        /// </summary>
        public string N2Foregroud { get; set; }
        /// <summary>
        /// 开奖文字颜色
        /// </summary>
        public string N3Foregroud { get; set; }
        /// <summary>
        /// 开奖文字颜色
        /// </summary>
        public string N4Foregroud { get; set; }
        /// <summary>
        /// 开奖文字颜色
        /// </summary>
        public string N5Foregroud { get; set; }
        /// <summary>
        /// 开奖文字颜色
        /// </summary>
        public string N6Foregroud { get; set; }
        /// <summary>
        /// 开奖文字颜色
        /// </summary>
        public string N7Foregroud { get; set; }
        /// <summary>
        /// 开奖文字颜色
        /// </summary>
        public string N8Foregroud { get; set; }
        /// <summary>
        /// 开奖文字颜色
        /// </summary>
        public string N9Foregroud { get; set; }
        /// <summary>
        /// 开奖文字颜色
        /// </summary>
        public string N10Foregroud { get; set; }
        /// <summary>
        ///  开奖背景色
        /// </summary>
        public string N1Backgroud { get; set; }
        /// <summary>
        ///  开奖背景色
        /// </summary>
        public string N2Backgroud { get; set; }
        /// <summary>
        ///  开奖背景色
        /// </summary>
        public string N3Backgroud { get; set; }
        /// <summary>
        ///  开奖背景色
        /// </summary>
        public string N4Backgroud { get; set; }
        /// <summary>
        ///  开奖背景色
        /// </summary>
        public string N5Backgroud { get; set; }
        /// <summary>
        ///  开奖背景色
        /// </summary>
        public string N6Backgroud { get; set; }
        /// <summary>
        ///  开奖背景色
        /// </summary>
        public string N7Backgroud { get; set; }
        /// <summary>
        ///  开奖背景色
        /// </summary>
        public string N8Backgroud { get; set; }
        /// <summary>
        ///  开奖背景色
        /// </summary>
        public string N9Backgroud { get; set; }
        /// <summary>
        ///  开奖背景色
        /// </summary>
        public string N10Backgroud { get; set; }
        /// <summary>
        /// 开奖文字
        /// </summary>
        public string N1text { get; set; }
        /// <summary>
        /// 开奖文字
        /// </summary>
        public string N2text { get; set; }
        /// <summary>
        /// 开奖文字
        /// </summary>
        public string N3text { get; set; }
        /// <summary>
        /// 开奖文字
        /// </summary>
        public string N4text { get; set; }
        /// <summary>
        /// 开奖文字
        /// </summary>
        public string N5text { get; set; }
        /// <summary>
        /// 开奖文字
        /// </summary>
        public string N6text { get; set; }
        /// <summary>
        /// 开奖文字
        /// </summary>
        public string N7text { get; set; }
        /// <summary>
        /// 开奖文字
        /// </summary>
        public string N8text { get; set; }
        /// <summary>
        /// 开奖文字
        /// </summary>
        public string N9text { get; set; }
        /// <summary>
        /// 开奖文字
        /// </summary>
        public string N10text { get; set; }


        /// <summary>
        /// Texts are left null here; only the twenty colour properties get starting values.
        /// </summary>
        public TextBlockTValue()
        {
            // The chained assignment gives all ten slots the same value. Only checkedText changes
            // a single slot.
            N10Backgroud =N9Backgroud= N8Backgroud = N7Backgroud = N6Backgroud = N5Backgroud = N4Backgroud = N3Backgroud = N2Backgroud = N1Backgroud = "#eff0f1";
            N10Foregroud = N9Foregroud = N8Foregroud = N7Foregroud = N6Foregroud = N5Foregroud = N4Foregroud = N3Foregroud = N2Foregroud = N1Foregroud = "#999999";
        }
        /// <summary>
        /// 设置推荐颜色
        /// </summary>
        public void SetTjForegroud()
        {
            // Replaces every foreground, including any set earlier by checkedText, and leaves
            // backgrounds and texts untouched.
            N10Foregroud = N9Foregroud = N8Foregroud = N7Foregroud = N6Foregroud = N5Foregroud = N4Foregroud = N3Foregroud = N2Foregroud = N1Foregroud = "#f39655";
        }
        /// <summary>
        /// 设置文字
        /// </summary>
        /// <param name="ntext"></param>
        public void SetText(string ntext)
        {
            // Split keeps spaces and empty entries, so "1, 2,,4" gives "1", " 2", "" and "4". A
            // null argument throws here.
            string[] t_arr = ntext.Split(',');
            int n_i = 0;
            // Caps the count at ten. Extra entries are ignored, and when there are fewer entries
            // the remaining slots keep their previous text. For example, "8,3,5" sets N1text to
            // N3text and leaves N4text to N10text as they were.
            if (t_arr.Length > 10)
                n_i = 10;
            else
                n_i = t_arr.Length;
            for (int i = 0; i < n_i; i++)
            {
                // Entry i goes to slot i+1, and each pass matches exactly one of these tests.
                if (i == 0)
                    N1text = t_arr[0];
                if (i == 1)
                    N2text = t_arr[1];
                if (i == 2)
                    N3text = t_arr[2];
                if (i == 3)
                    N4text = t_arr[3];
                if (i == 4)
                    N5text = t_arr[4];
                if (i == 5)
                    N6text = t_arr[5];
                if (i == 6)
                    N7text = t_arr[6];
                if (i == 7)
                    N8text = t_arr[7];
                if (i == 8)
                    N9text = t_arr[8];
                // Slot ten is reached only when the list has at least ten entries.
                if (i == 9)
                    N10text = t_arr[9];
            }
        }
        /// <summary>
        /// 设置背景色和文本色
        /// </summary>
        /// <param name="ncheckedtext">number索引,背景色,文本色</param>
        public void checkedText(string ncheckedtext)
        {
            // Expects exactly "index,background,foreground"; for example, "2,#ffffff,#000000"
            // recolours N3. Any other number of parts returns without a change, so colour strings
            // must not contain commas. Spaces after commas are kept in the colour values.
            string[] t_arr = ncheckedtext.Split(',');
            if (t_arr.Length != 3)
                return;
            // A non-numeric index makes int.Parse throw instead of returning. An index outside 0
            // to 9 is ignored. The index is zero-based, while the property names start at 1.
            if (int.Parse(t_arr[0]) < 0 || int.Parse(t_arr[0]) > 9)
                return;
            // Only the branch equal to the index runs, and the two colour strings are stored
            // without any validation.
            if (int.Parse(t_arr[0]) == 0)
            {
                N1Backgroud = t_arr[1];
                N1Foregroud = t_arr[2];
            }
            if (int.Parse(t_arr[0]) == 1)
            {
                N2Backgroud = t_arr[1];
                N2Foregroud = t_arr[2];
            }
            if (int.Parse(t_arr[0]) == 2)
            {
                N3Backgroud = t_arr[1];
                N3Foregroud = t_arr[2];
            }
            if (int.Parse(t_arr[0]) == 3)
            {
                N4Backgroud = t_arr[1];
                N4Foregroud = t_arr[2];
            }
            if (int.Parse(t_arr[0]) == 4)
            {
                N5Backgroud = t_arr[1];
                N5Foregroud = t_arr[2];
            }
            if (int.Parse(t_arr[0]) == 5)
            {
                N6Backgroud = t_arr[1];
                N6Foregroud = t_arr[2];
            }
            if (int.Parse(t_arr[0]) == 6)
            {
                N7Backgroud = t_arr[1];
                N7Foregroud = t_arr[2];
            }
            if (int.Parse(t_arr[0]) == 7)
            {
                N8Backgroud = t_arr[1];
                N8Foregroud = t_arr[2];
            }
            if (int.Parse(t_arr[0]) == 8)
            {
                N9Backgroud = t_arr[1];
                N9Foregroud = t_arr[2];
            }
            if (int.Parse(t_arr[0]) == 9)
            {
                N10Backgroud = t_arr[1];
                N10Foregroud = t_arr[2];
            }
        }
    }
}
