using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AnyUtilsLib;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    public class SystemTests
    {
        [Fact]
        public void VerInfoReadsTheBuiltProgram()
        {
            VerInfo.Initialize(typeof(PeriodCalc.PeriodLog).Assembly.Location);
            Assert.Equal("PeriodCalc", VerInfo.Name);
            Assert.Equal("1.0.0.0", VerInfo.VersionFull);
            Assert.Equal("1.0.0", VerInfo.Version);
            Assert.Equal("PeriodCalc 1.0.0", VerInfo.NameVersion);
        }

        [Fact]
        public void SingleAppLetsTheSecondInstanceInformTheFirst()
        {
            string name = Guid.NewGuid().ToString("N");
            string store = Path.Combine(Path.GetTempPath(), name + ".handle");
            SingleApp first = new SingleApp(name, store);
            SingleApp second = new SingleApp(name, store);
            Assert.True(first.IsFirstInstance);
            Assert.False(second.IsFirstInstance);

            using (Form window = new Form())
            {
                first.StoreCallbackHandle(window.Handle);
                Assert.True(second.InformFirstInstance());
            }
            Assert.Throws<InstanceException>(() => first.InformFirstInstance());
            Assert.Throws<InstanceException>(() => second.StoreCallbackHandle(IntPtr.Zero));
        }

        [Fact]
        public void AutoRunWritesAndRemovesTheRunValue()
        {
            const string runKey = @"Software\Microsoft\Windows\CurrentVersion\Run";
            string app = "Test" + Guid.NewGuid().ToString("N");
            Registry.CurrentUser.CreateSubKey(runKey).Close();

            AutoRun.EnableAutoRun(app, "/opt/my app/app.exe", "-minimized");
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(runKey))
                Assert.Equal("\"/opt/my app/app.exe\" \"-minimized\"", key.GetValue(app));

            AutoRun.DisableAutoRun(app);
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(runKey))
                Assert.Null(key.GetValue(app));
            AutoRun.DisableAutoRun(app);
        }

        [Fact]
        public void CommUtilsSplitsStringsAndEndsPaths()
        {
            Assert.Equal(new[] { "a", "b " }, CommUtils.SplitIgnoresEmpty("a,  ,b , ", ','));
            Assert.Equal("\\", CommUtils.ForceBackSlash(""));
            Assert.Equal("abc\\", CommUtils.ForceBackSlash("abc"));
            Assert.Equal("abc\\", CommUtils.ForceBackSlash("abc\\"));
        }

        [Fact]
        public void CommUtilsCreatesFoldersAndSearchesFiles()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            string sub = Path.Combine(dir, "sub", "deeper");
            CommUtils.CreateDirIfNotExists(sub);
            CommUtils.CreateDirIfNotExists(sub);
            Assert.True(Directory.Exists(sub));
            File.WriteAllText(Path.Combine(dir, "a.txt"), "");
            File.WriteAllText(Path.Combine(dir, "b.log"), "");
            File.WriteAllText(Path.Combine(sub, "c.txt"), "");

            Assert.Equal(new[] { Path.Combine(dir, "a.txt") }, CommUtils.SearchFiles(dir, "*.txt", false));
            Assert.Equal(new[] { Path.Combine(dir, "a.txt"), Path.Combine(sub, "c.txt") },
                CommUtils.SearchFiles(dir, "*.txt", true));
            Assert.Empty(CommUtils.SearchFiles(Path.Combine(dir, "missing"), "*.txt", true));
        }

        [Fact]
        public void CommUtilsKeepsLayoutsThatFit()
        {
            using (Form form = new Form())
            {
                CommUtils.SetWindowBounds(form, new[] { 10, 20, 300, 200, 0 });
                CommUtils.SetWindowBounds(form, new[] { 1, 2, 3 });
                Assert.Equal(new[] { 10, 20, 300, 200, 0 }, CommUtils.GetWindowBounds(form));
            }

            ListView list = new ListView();
            list.Columns.Add("one");
            list.Columns.Add("two");
            CommUtils.SetListViewColumnWidths(list, new[] { 50, 60 });
            CommUtils.SetListViewColumnWidths(list, new[] { 1, 2, 3 });
            Assert.Equal(new[] { 50, 60 }, CommUtils.GetListViewColumnWidths(list));

            Font font = new Font(FontFamily.GenericSansSerif, 10F, FontStyle.Italic);
            Assert.Same(font, CommUtils.ChangeFontSize(font, 10F));
            Font bigger = CommUtils.ChangeFontSize(font, 14F);
            Assert.Equal(14F, bigger.Size);
            Assert.Equal(FontStyle.Italic, bigger.Style);
            Assert.Null(CommUtils.ChangeFontSize(null, 14F));
        }
    }
}
