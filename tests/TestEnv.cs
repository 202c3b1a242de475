// Test harness: a fresh working folder run/ in the test output (Conf builds its paths from it)
// holding a copy of the shipped Skin/, and a database file per test; the seeded one is built once.
using PK10.Main.enty;
using PK10.Main.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PK10.Tests
{
    static class TestEnv
    {
        static readonly string bin = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
        static readonly string root = Path.Combine(bin, "run");
        static string seeded;

        static TestEnv()
        {
            if (Directory.Exists(root)) Directory.Delete(root, true);
            foreach (string f in Directory.GetFiles(Path.Combine(bin, "Skin"), "*", SearchOption.AllDirectories))
            {
                string to = root + f.Substring(bin.Length);
                Directory.CreateDirectory(Path.GetDirectoryName(to));
                File.Copy(f, to);
            }
            Environment.CurrentDirectory = root;
            AppDomain.CurrentDomain.AssemblyResolve += (o, e) => e.Name.StartsWith("PresentationCore,") ? Wpf.Value : null;
        }

        // Mono has no WPF: Pk10_TreeTag_ZXfa holds a System.Windows.Visibility, so an in-memory
        // assembly supplies that enum alone.
        static readonly Lazy<Assembly> Wpf = new Lazy<Assembly>(() =>
        {
            AssemblyBuilder ab = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("PresentationCore, Version=4.0.0.0"), AssemblyBuilderAccess.Run);
            EnumBuilder eb = ab.DefineDynamicModule("PresentationCore").DefineEnum("System.Windows.Visibility", TypeAttributes.Public, typeof(int));
            eb.DefineLiteral("Visible", 0);
            eb.DefineLiteral("Hidden", 1);
            eb.DefineLiteral("Collapsed", 2);
            eb.CreateType();
            return ab;
        });

        /// <summary>Points the program at a new empty database, or a copy of the seeded one.</summary>
        public static void NewDb(bool seed)
        {
            string path = Path.Combine(root, Guid.NewGuid().ToString("N") + ".db");
            if (seed && seeded == null)
            {
                SQLiteDBHelper.DbPath = seeded = path + ".seed";
                pk10DB.Csh_Db();
            }
            if (seed) File.Copy(seeded, path);
            SQLiteDBHelper.DbPath = path;
        }

        /// <summary>n draws, minutes apart from 2024-03-01 09:00 on, from period first on.</summary>
        public static List<Pk10_Enty> Draws(int n, int first = 700001, int minutes = 5)
        {
            Random r = new Random(first);
            DateTime t = new DateTime(2024, 3, 1, 9, 0, 0);
            return Enumerable.Range(0, n).Select(i => new Pk10_Enty
            {
                Qh = (first + i).ToString(),
                Time = t.AddMinutes(minutes * i).ToString("yyyy-MM-dd HH:mm:ss"),
                Zjhm = string.Join(",", Enumerable.Range(1, 10).OrderBy(x => r.Next()))
            }).ToList();
        }
    }
}
