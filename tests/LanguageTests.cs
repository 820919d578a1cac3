using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AnyUtilsLib;
using Xunit;

namespace Tests
{
    public class LanguageTests
    {
        private static string NewDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        private static void WriteLanguage(string dir, string code, string name, string resources)
        {
            File.WriteAllText(Path.Combine(dir, code + ".xml"), "<?xml version=\"1.0\"?>\n<LanguageResource>"
                + "<englishName>" + name + "</englishName>" + resources + "</LanguageResource>");
        }

        [Fact]
        public void MultiLangLoadsALanguageFileAndTranslatesForms()
        {
            string dir = NewDir();
            WriteLanguage(dir, "ENU", "English", "<resources key=\"F\" value=\"Form\" />");
            WriteLanguage(dir, "DEU", "German", "<resources key=\"F\" value=\"Formular\" />"
                + "<resources key=\"F_label\" value=\"Hallo %NAME%\" /><resources key=\"F_button\" value=\"Knopf\" />");

            MultiLang.Initialize(dir, "deu");
            Assert.True(MultiLang.Initialized);
            Assert.Equal(2, MultiLang.LanguageCount);
            Assert.Equal("DEU", MultiLang.GetLanguageCode(MultiLang.CurLanguage));
            Assert.Contains("German", MultiLang.GetDisplayName(MultiLang.CurLanguage));

            MultiLang.ClearMacros();
            MultiLang.AddMacro("%NAME%", "Bob");
            Assert.Equal("Hallo Bob", MultiLang.GetResource("f_LABEL"));
            Assert.Throws<ResNotFoundException>(() => MultiLang.GetResource("F_missing"));

            using (Form form = new Form())
            {
                form.Name = "F";
                form.Text = "untouched";
                Panel panel = new Panel();
                Label label = new Label();
                label.Name = "label";
                Button button = new Button();
                button.Name = "button";
                Label skipped = new Label();
                skipped.Name = "skipped";
                skipped.Text = "kept";
                panel.Controls.AddRange(new Control[] { label, button, skipped });
                form.Controls.Add(panel);

                MultiLang.TranslateForm(form, false, skipped);
                Assert.Equal("Hallo Bob", label.Text);
                Assert.Equal("Knopf", button.Text);
                Assert.Equal("kept", skipped.Text);
                Assert.Equal("untouched", form.Text);
                MultiLang.TranslateForm(form, true, skipped);
                Assert.Equal("Formular", form.Text);
            }

            MultiLang.Initialize(dir, "FRA");
            Assert.False(MultiLang.Initialized);
        }

        [Fact]
        public void ObjectPersistKeepsALanguageWithItsFontAndRefusesADtd()
        {
            string file = Path.Combine(NewDir(), "ENU.xml");
            LangRes written = new LangRes();
            written.EnglishName = "English";
            written.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Bold);
            written.Resources = new StringResource[] { new StringResource("F_label", "Hello") };
            ObjectPersist.Write(written, file);

            LangRes read = (LangRes)ObjectPersist.Read(typeof(LangRes), file);
            Assert.Equal("English", read.EnglishName);
            Assert.Equal("Hello", read.GetResource("F_LABEL"));
            Assert.Equal(written.Font.Name, read.Font.Name);
            Assert.Equal(12F, read.Font.Size);
            Assert.Equal(FontStyle.Bold, read.Font.Style);

            File.WriteAllText(file, "<?xml version=\"1.0\"?>\n<!DOCTYPE LanguageResource [<!ENTITY e \"x\">]>\n"
                + "<LanguageResource><englishName>&e;</englishName></LanguageResource>");
            Assert.Throws<InvalidOperationException>(() => ObjectPersist.Read(typeof(LangRes), file));
        }

        [Fact]
        public void UpdateCheckerReturnsOnlyANewerVersion()
        {
            string file = Path.Combine(NewDir(), "update.xml");
            File.WriteAllText(file, "<?xml version=\"1.0\"?>\n<ProductInfo><Name>PeriodCalc</Name>"
                + "<Version>1.10</Version><Date>2026-03-04T10:20:00</Date></ProductInfo>");
            string url = new Uri(file).AbsoluteUri;

            ProductInfo info = UpdateChecker.Check("1.9", url);
            Assert.Equal("1.10", info.Version);
            Assert.Equal(new DateTime(2026, 3, 4), info.Date);
            Assert.Null(UpdateChecker.Check("1.10", url));
            Assert.Null(UpdateChecker.Check("1.10.1", url));
        }
    }
}
