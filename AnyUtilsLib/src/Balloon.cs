using System;
using System.Windows.Forms;

namespace AnyUtilsLib{
	public static class Balloon{
		public static int Duration{
			get{
				return duration;
			}
			set{
				// Values below MIN_DURATION are raised to it, so setting 20 stores 100.
				duration = Math.Max(value,MIN_DURATION);
			}
		}
		private const int MIN_DURATION = 100;
		private static int duration = 3000;

		private static string TITLE_ERROR="Error";
		private static string TITLE_INFO="Information";

		/// <summary>
		/// The new titles apply only to balloons shown after this call.
		/// </summary>
		public static void Localize(string titleError,string titleInfo){
			TITLE_ERROR = titleError;
			TITLE_INFO = titleInfo;
		}

		/// <summary>
		/// Each balloon gets its own new ToolTip. It starts inactive, and the callers show it once
		/// briefly before activating it. A timer disposes it once the balloon has closed.
		/// </summary>
		private static ToolTip CreateToolTip(){
			ToolTip tt=new ToolTip();
			tt.IsBalloon=true;
			tt.Active=false;
			Timer timer=new Timer();
			timer.Interval=MIN_DURATION+duration;
			timer.Tick+=delegate{
				timer.Dispose();
				tt.Dispose();
			};
			timer.Start();
			return tt;
		}

	/// <summary>
	///     Displays error balloon tip message and closes it after duration.
	///     Bugfix with MIN_DURATION for suispended balloons.
	/// </summary>
		public static void Error(Control c,string text){
			ToolTip tt=CreateToolTip();
			tt.ToolTipIcon=ToolTipIcon.Error;
			tt.ToolTipTitle=TITLE_ERROR;
			// Keep this order: a short show while inactive, then activate, then the real show for
			// Duration.
			tt.Show(text,c,MIN_DURATION);
			tt.Active=true;
			tt.Show(text,c,duration);
		}

	/// <summary>
	///     Displays error balloon tip message and closes it after duration.
	///     Allows format arguments.
	/// </summary>
		public static void Error(Control c,string text,params object[] args){
			Error(c,String.Format(text,args));
		}

		public static void Info(Control c,string text){
			ToolTip tt=CreateToolTip();
			tt.ToolTipIcon=ToolTipIcon.Info;
			tt.ToolTipTitle=TITLE_INFO;
			tt.Show(text,c,MIN_DURATION);
			tt.Active=true;
			tt.Show(text,c,duration);
		}

		public static void Info(Control c,string text,params object[] args){
			Info(c,String.Format(text,args));
		}
	}
}
