using PK10.Main.Util;
using System;
using System.IO;
using Xunit;

namespace PK10.Tests
{
    public class IniFilesTests
    {
        public IniFilesTests() { TestEnv.NewDb(false); }

        [Fact]
        public void ShippedDefaultsAreReadAndSettingsWritten()
        {
            Assert.Equal("0", IniFiles.instance_csh.IniReadvalue("Plan_Geshi", "willopentime"));
            Assert.Equal("【", IniFiles.instance_csh.IniReadvalue("Plan_Geshi", "gs_zk"));
            Assert.Equal("", IniFiles.instance_csh.IniReadvalue("Plan_Geshi", "none"));
            Assert.Equal("", IniFiles.instance_csh.IniReadvalue("None", "willopentime"));

            var ini = new IniFiles(Path.Combine(Environment.CurrentDirectory, Guid.NewGuid() + ".ins"));
            Assert.Equal("", ini.IniReadvalue("mainwindow", "utabitemlist"));
            ini.IniWritevalue("mainwindow", "utabitemlist", "Tree_1_d_1,冠军定位");
            ini.IniWritevalue("Plan_SET", "xsyik_combox_qh", "1");
            ini.IniWritevalue("mainwindow", "utabitamselected", "Tree_1_d_1");
            ini.IniWritevalue("mainwindow", "utabitemlist", "Tree_1_d_1,冠军定位|Tree_1_d_2,亚军定位");
            Assert.Equal("Tree_1_d_1,冠军定位|Tree_1_d_2,亚军定位", ini.IniReadvalue("mainwindow", "utabitemlist"));
            Assert.Equal("Tree_1_d_1", ini.IniReadvalue("mainwindow", "utabitamselected"));
            Assert.Equal("1", ini.IniReadvalue("Plan_SET", "xsyik_combox_qh "));
            Assert.True(ini.Isexitkeys("Plan_SET", "xsyik_combox_qh"));
            Assert.False(ini.Isexitkeys("mainwindow", "xsyik_combox_qh"));
        }
    }
}
