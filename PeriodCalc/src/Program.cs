using System;
using System.Windows.Forms;
using AnyUtilsLib;

namespace PeriodCalc
{
	internal static class Program
	{
		[STAThread]
		private static void Main()
		{
			Application.EnableVisualStyles();
			// Settings' static constructor builds its links from VerInfo.Version, so this comes first.
			VerInfo.Initialize(Application.ExecutablePath);
			if (!Settings.IsRegistered())
			{
				int daysLeft = Settings.GetTrialDaysLeft();
				if (daysLeft <= 0)
				{
					MsgBox.Error(null, "The trial period is over. Please buy a licence to go on using {0}.", VerInfo.Name);
					CommUtils.OpenWebPage(Settings.URL_BUY);
					return;
				}
				MsgBox.Info(null, "{0} day(s) of the trial period are left.", daysLeft);
			}
			Settings.Save();
		}
	}
}
