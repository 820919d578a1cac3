using System;
using System.Windows.Forms;
using AnyUtilsLib;

namespace Example
{
    /// <summary>
    /// What a program using the library does: reads its own version, shows the About box, then a
    /// message with a "do not show again" checkbox and a message box that tells what was ticked.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            VerInfo.Initialize(Application.ExecutablePath);

            AboutBox about = new AboutBox();
            about.Text = "About " + VerInfo.Name;
            about.Version = VerInfo.VersionFull;
            about.Date = VerInfo.Date;
            about.Copyright = VerInfo.Copyright;
            about.WebsiteText = VerInfo.Company;
            about.ShowDialog();

            bool doNotShow = false;
            MsgCheckBox.Info("{0} is running.", ref doNotShow, VerInfo.NameVersion);
            MsgBox.Info(null, "The checkbox was {0}.", doNotShow ? "ticked" : "not ticked");
        }
    }
}
