/*
 * Shows an information dialog with a checkbox through FormMsg, using title, checkbox and button
 * texts kept in static fields shared by every call. Localize overwrites those fields for all later
 * dialogs. The caller's bool passes the initial checkbox state in and receives the user's choice
 * back.
 */
using System.Windows.Forms;
using System.Drawing;

namespace AnyUtilsLib
{
    public static class MsgCheckBox
    {
        private static string TITLE_INFO = "Information";
        private static string CHECKBOX_TEXT = "Do not show this next time.";

        private static string BUTTON_OK = "OK";

        private static FormMsg CreateFormMsg(string title, string message,
            string checkboxText, Image icon, bool checkboxChecked)
        {
            FormMsg f = new FormMsg();
            f.Text = title;
            f.Message = message;
            f.CheckboxText = checkboxText;
            f.MsgIcon = icon;
            f.ButtonOKText = BUTTON_OK;
            f.CheckboxChecked = checkboxChecked;
            return f;
        }

        public static void Localize(string titleInfo, string checkboxText,
            string buttonOK, string buttonYes, string buttonNo, string buttonCancel)
        {
            TITLE_INFO = titleInfo;
            CHECKBOX_TEXT = checkboxText;
            BUTTON_OK = buttonOK;
        }

        public static void Info(string text, ref bool checkboxChecked)
        {
            // The nested using blocks dispose in reverse order, so the form is disposed before the
            // icon bitmap it displays.
            using (Image icon = SystemIcons.Information.ToBitmap())
            using (FormMsg msgBox = CreateFormMsg(TITLE_INFO, text, CHECKBOX_TEXT,
                icon, checkboxChecked))
            {
                msgBox.ShowDialog();
                checkboxChecked = msgBox.CheckboxChecked;
            }
        }

        public static void Info(string text, ref bool checkboxChecked, params object[] args)
        {
            // text is a format string, so any literal braces in it must be doubled.
            Info(string.Format(text, args), ref checkboxChecked);
        }
    }
}
