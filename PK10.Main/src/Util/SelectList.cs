/*
 * Choices of the format drop-downs. Settings store an item's position, so the lists keep their order.
 * Colour names are read by WPF brushes and by ColorTranslator.FromHtml, sizes lose "px" before use.
 */
using System.Collections.Generic;
using System.Linq;

namespace PK10.Main.Util
{
    public class ColorClass
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public override string ToString() { return Name; }
    }

    public class FontSizeClass
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public override string ToString() { return Name; }
    }

    public class FontStyleClass
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public override string ToString() { return Name; }
    }

    public static class SelectList
    {
        static readonly string[] colors = { "Black", "Red", "Blue", "Green", "DarkOrange", "Purple", "Brown", "Gray", "DeepPink", "Teal", "Navy", "Maroon", "White", "Yellow", "LightGray" };
        static readonly int[] sizes = { 12, 13, 14, 15, 16, 18, 20, 22, 24, 26, 28, 32, 36 };
        static readonly string[] fonts = { "微软雅黑", "宋体", "黑体", "楷体", "仿宋", "新宋体", "Arial", "Tahoma", "Times New Roman" };

        public static List<ColorClass> GetColorList()
        {
            return colors.Select((n, i) => new ColorClass { ID = i, Name = n }).ToList();
        }

        public static List<FontSizeClass> GetFontSizeList()
        {
            return sizes.Select((n, i) => new FontSizeClass { ID = i, Name = n + "px" }).ToList();
        }

        public static List<FontStyleClass> GetFontStyleList()
        {
            return fonts.Select((n, i) => new FontStyleClass { ID = i, Name = n }).ToList();
        }
    }
}
