using System.Drawing;
using System.Globalization;
using System.IO;
using System.Resources;

namespace PK10.Properties
{
    /// <summary>
    /// The chat emoticons: pictures "_0".."_80" and their tips "String0".."String80". A picture is
    /// the embedded file Resources\Emoticons\_N.gif (or .png); where there is none, a blank one.
    /// </summary>
    internal class Resources
    {
        public const int EmoticonCount = 81;
        private static readonly ResourceManager resourceManager = new EmoticonResourceManager();

        internal static ResourceManager ResourceManager { get { return resourceManager; } }

        private class EmoticonResourceManager : ResourceManager
        {
            public override object GetObject(string name) { return GetObject(name, null); }

            public override object GetObject(string name, CultureInfo culture)
            {
                int id = Index(name, "_");
                if (id < 0) return null;
                foreach (string ext in new[] { ".gif", ".png" })
                {
                    Stream s = typeof(Resources).Assembly.GetManifestResourceStream("Emoticons._" + id + ext);
                    if (s == null) continue;
                    MemoryStream ms = new MemoryStream();
                    using (s) s.CopyTo(ms);
                    return new Bitmap(ms);
                }
                return new Bitmap(24, 24);
            }

            public override string GetString(string name) { return GetString(name, null); }

            public override string GetString(string name, CultureInfo culture)
            {
                int id = Index(name, "String");
                return id < 0 ? null : "表情" + id;
            }

            private static int Index(string name, string prefix)
            {
                int id;
                if (name == null || !name.StartsWith(prefix) || !int.TryParse(name.Substring(prefix.Length), out id)) return -1;
                return id >= 0 && id < EmoticonCount ? id : -1;
            }
        }
    }
}
