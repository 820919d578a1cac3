using System;
using System.Drawing;
using System.Windows.Forms;
using AnyUtilsLib;
using Xunit;

// Forms, the message box captions and the settings are shared by the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class FormsTests
    {
        /// <summary>
        /// Runs the action on the next modal form, from inside its message loop.
        /// </summary>
        private static void OnNextDialog(Action<Form> action)
        {
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.Modal)
                    {
                        timer.Dispose();
                        action(f);
                        return;
                    }
                }
            };
            timer.Start();
        }

        [Fact]
        public void AboutBoxOpensWithItsResourcesAndLocalizes()
        {
            using (AboutBox box = new AboutBox())
            {
                Assert.NotEqual("", box.Controls["labelWarning"].Text);
                Assert.Equal(new Size(110, 23), ((PictureBox)box.Controls["pictureBoxDonation"]).Image.Size);
                Assert.NotNull(box.Icon);

                box.Localize("Über", "Fassung:", "Datum:", "Rechte:", "Seite:", "Warnung", "Gut");
                Assert.Equal("Über", box.Text);
                Assert.Equal("Fassung:", box.Controls["labelVersionTag"].Text);
                Assert.Equal("Warnung", box.Controls["labelWarning"].Text);
                Assert.Equal("Gut", box.Controls["buttonOK"].Text);
            }
        }

        [Fact]
        public void MsgBoxQueryAnswersYesOrNoUnderItsTitle()
        {
            string title = null;
            MsgBox.Localize("Fehler", "Frage", "Hinweis");
            OnNextDialog(f => { title = f.Text; f.DialogResult = DialogResult.Yes; });
            Assert.True(MsgBox.Query(null, "Go on with {0}?", "this"));
            Assert.Equal("Frage", title);

            OnNextDialog(f => f.DialogResult = DialogResult.No);
            Assert.False(MsgBox.Query(null, "Go on?"));
            MsgBox.Localize("Error", "Question", "Information");
        }

        [Fact]
        public void MsgCheckBoxHandsBackTheTickAndShowsItsCaptions()
        {
            string[] texts = null;
            Image icon = null;
            MsgCheckBox.Localize("Hinweis", "Nicht mehr zeigen", "Gut", "Ja", "Nein", "Abbrechen");
            OnNextDialog(f =>
            {
                FormMsg shown = (FormMsg)f;
                texts = new[] { shown.Text, shown.Message, shown.CheckboxText, shown.ButtonOKText };
                icon = shown.MsgIcon;
                shown.CheckboxChecked = true;
                f.DialogResult = DialogResult.OK;
            });
            bool doNotShow = false;
            MsgCheckBox.Info("Hello {0}", ref doNotShow, "you");
            MsgCheckBox.Localize("Information", "Do not show this next time.", "OK", "Yes", "No", "Cancel");

            Assert.True(doNotShow);
            Assert.Equal(new[] { "Hinweis", "Hello you", "Nicht mehr zeigen", "Gut" }, texts);
            Assert.NotNull(icon);
        }

        [Fact]
        public void BalloonsShowOnAControlAndKeepTheirMinimumDuration()
        {
            using (Form form = new Form())
            {
                TextBox box = new TextBox();
                form.Controls.Add(box);
                form.Show();
                Balloon.Duration = 20;
                Assert.Equal(100, Balloon.Duration);
                Balloon.Error(box, "Wrong value {0}", 7);
                Balloon.Info(box, "Saved");
                Balloon.Duration = 3000;
            }
        }
    }
}
