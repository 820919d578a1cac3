/*
 * Shows localized error, question and information message boxes and centres each one over the form
 * passed as owner. Every public Show path stores the owner and calls Initialize first. When the
 * owner is not null, Initialize installs a WH_CALLWNDPROCRET hook on the current thread. The hook
 * watches the messages returned on that thread, centres the first matching window on the owner,
 * then removes itself, so each hook serves one box. Only one hook may be pending at a time, and
 * the state is held in static fields.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;


namespace AnyUtilsLib{
	/// <summary>static class for manage localize and centralize message boxes</summary>
	public static class MsgBox{
		// messagebox centering	
		public const int WH_CALLWNDPROCRET = 12;
		/// <summary>
		/// These defaults apply until Localize replaces them, and the new titles then apply to
		/// every later box.
		/// </summary>
		private static string TITLE_ERROR="Error";
		private static string TITLE_QUERY="Question";
		private static string TITLE_INFO="Information";
		
		/// <summary>
		/// CenterWindow reads this through the hook, so it must still refer to a window with a
		/// valid handle when the box opens.
		/// </summary>
		private static IWin32Window _owner; //handle of parent form ptr
		
		/// <summary>
		/// The fields follow the native CWPRETSTRUCT order, so Marshal.PtrToStructure can read the
		/// hook's lParam directly into this struct.
		/// </summary>
		public struct CWPRETSTRUCT{
			public IntPtr lResult;
			public IntPtr lParam;
			public IntPtr wParam;
			public uint message;
			public IntPtr hwnd;
		};
		
		public delegate IntPtr HookProc(int nCode, IntPtr wParam, IntPtr lParam);
		
		[DllImport("user32.dll")]
		static extern bool GetWindowRect(IntPtr hWnd, ref Rectangle lpRect);
		
		[DllImport("user32.dll")]
		static extern int MoveWindow(IntPtr hWnd, int X, int Y, int nWidth, int nHeight, bool bRepaint);
		
		public delegate void TimerProc(IntPtr hWnd,uint uMsg,UIntPtr nIDEvent, uint dwTime);
		
		[DllImport("User32.dll")] public static extern UIntPtr SetTimer(IntPtr hWnd,UIntPtr nIDEvent,uint uElapse, TimerProc lpTimerFunc);
		
		// not used :
		[DllImport("User32.dll")] public static extern IntPtr SendMessage(IntPtr hWnd,int Msg,IntPtr wParam,IntPtr lParam);
		
		public enum CbtHookAction : int{
			HCBT_MOVESIZE = 0,
			HCBT_MINMAX = 1,
			HCBT_QS = 2,
			HCBT_CREATEWND = 3,
			HCBT_DESTROYWND = 4,
			HCBT_ACTIVATE = 5,
			HCBT_CLICKSKIPPED = 6,
			HCBT_KEYSKIPPED = 7,
			HCBT_SYSCOMMAND = 8,
			HCBT_SETFOCUS = 9
		}
		
		/// <summary>
		/// Keeping the delegate in a static field keeps it reachable while native code holds it as
		/// the hook callback, so the garbage collector cannot reclaim it.
		/// </summary>
		private static HookProc _hookProc=new HookProc(MessageBoxHookProc);
		/// <summary>
		/// IntPtr.Zero means no hook is installed. Initialize and MessageBoxHookProc both depend on
		/// this value.
		/// </summary>
		private static IntPtr _hHook = IntPtr.Zero;
		
		[DllImport("user32.dll")] 
		public static extern IntPtr SetWindowsHookEx(int idHook,HookProc lpfn,IntPtr hInstance,int threadId);
		
		[DllImport("user32.dll")]
		public static extern int UnhookWindowsHookEx(IntPtr idHook);
		
		[DllImport("user32.dll")] 
		public static extern IntPtr CallNextHookEx(IntPtr idHook,int nCode,IntPtr wParam,IntPtr lParam);
		
		[DllImport("user32.dll")] 
		public static extern int GetWindowTextLength(IntPtr hWnd);
		
		[DllImport("user32.dll")]
		public static extern int GetWindowText(IntPtr hWnd,StringBuilder text,int maxLength);
		
		[DllImport("user32.dll")] 
		public static extern int EndDialog(IntPtr hDlg,IntPtr nResult);

		public static void Localize(string titleError, string titleQuery, string titleInfo){
			TITLE_ERROR = titleError;
			TITLE_QUERY = titleQuery;
			TITLE_INFO = titleInfo;
		}

		/// <summary>
		/// displays an error message box
		/// </summary>
		public static void Error(Form owner,string text){
			_owner=owner;
			Initialize();
			MessageBox.Show(owner,text,TITLE_ERROR,MessageBoxButtons.OK,MessageBoxIcon.Error);
		}
		

		/// <summary>
		///     Displays an error message box.
		///     Allows format arguments.
		/// </summary>
		public static void Error(Form owner,string text,params object[] args){
			Error(owner,String.Format(text,args));
		}

		/// <summary>
		/// displays a query message box
		/// </summary>
		/// <returns>true if Yes button pressed, false otherwise</returns>
		public static bool Query(Form owner,string text){
			// Button2 is No, so pressing Enter declines by default.
			return Query(owner,text,MessageBoxDefaultButton.Button2);
		}

		public static bool Query(Form owner,string text,MessageBoxDefaultButton defButton){
			_owner=owner;
			Initialize();
			// Only Yes gives true. No, and any other result, gives false.
			return MessageBox.Show(owner, text, TITLE_QUERY, MessageBoxButtons.YesNo, MessageBoxIcon.Question, defButton) == DialogResult.Yes;
		}
		
		public static bool Query(Form owner, string text, params object[] args){
			return Query(owner, text, MessageBoxDefaultButton.Button2, args);
		}

		public static bool Query(Form owner, string text, MessageBoxDefaultButton defButton, params object[] args){
			return Query(owner, String.Format(text, args), defButton);
		}
		

		/// <summary>
		/// displays a query message box with a cancel button - Yes,No,Cancel
		/// </summary>
		/// <returns>DialogResult of pressed button</returns>
		public static DialogResult QueryAllowCancel(Form owner, string text){
			// Button3 is Cancel, so pressing Enter cancels by default.
			return QueryAllowCancel(owner, text, MessageBoxDefaultButton.Button3);
		}

		public static DialogResult QueryAllowCancel(Form owner, string text, MessageBoxDefaultButton defButton){
			_owner=owner;
			Initialize();
			return MessageBox.Show(owner, text, TITLE_QUERY, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, defButton);
		}

		public static DialogResult QueryAllowCancel(Form owner, string text, params object[] args){
			return QueryAllowCancel(owner, text, MessageBoxDefaultButton.Button3, args);
		}

		public static DialogResult QueryAllowCancel(Form owner, string text, MessageBoxDefaultButton defButton, params object[] args){
			return QueryAllowCancel(owner, String.Format(text, args), defButton);
		}

		public static void Info(Form owner, string text){
			_owner=owner;
			Initialize();
			MessageBox.Show(owner,text,TITLE_INFO,MessageBoxButtons.OK,MessageBoxIcon.Information);
		}

		public static void Info(Form owner, string text, params object[] args){
			Info(owner, String.Format(text, args));
		}

		private static void Initialize(){
			// A non-zero handle means an earlier hook has not yet seen its trigger message and
			// removed itself. A second hook is refused instead of overwriting the handle.
			if (_hHook != IntPtr.Zero){
				throw new NotSupportedException("multiple calls are not supported");

			}
			// With a null owner, no hook is installed and the box is shown without this centring.
			if (_owner !=null ){
				// The hook is limited to the calling thread's native id. MessageBox.Show runs its
				// modal loop on that same thread.
				_hHook =  SetWindowsHookEx(WH_CALLWNDPROCRET, _hookProc, IntPtr.Zero, AppDomain.GetCurrentThreadId());
			}
		}
		
		private static IntPtr MessageBoxHookProc(int nCode, IntPtr wParam, IntPtr lParam){
			// A negative code must be passed on untouched, without reading lParam.
			if (nCode < 0){
				return CallNextHookEx(_hHook, nCode, wParam, lParam);
			}
			
			CWPRETSTRUCT msg=(CWPRETSTRUCT)Marshal.PtrToStructure(lParam,typeof(CWPRETSTRUCT));
			// The handle is copied first because the finally block below clears _hHook before the
			// chain call at the end.
			IntPtr hook=_hHook;
			
			// Only a returned message equal to HCBT_ACTIVATE's value triggers centring. After that
			// the hook is removed, so later messages pass straight through.
			if (msg.message == (int)CbtHookAction.HCBT_ACTIVATE){
				try{
					CenterWindow(msg.hwnd);
				}
				finally{
					// This runs in finally so the hook is removed even if CenterWindow throws.
					// Otherwise the next Initialize call would throw NotSupportedException.
					UnhookWindowsHookEx(_hHook);
					_hHook = IntPtr.Zero;
				}
			}
			return CallNextHookEx(hook, nCode, wParam, lParam);
		}
		
		// scrie pozitia centrata a ferestrei child fata de fereastra parinte (owner)
		// child = hWnd
		private static void CenterWindow(IntPtr hChildWnd){
			Rectangle recChild=new Rectangle(0,0,0,0);
			
			GetWindowRect(hChildWnd, ref recChild);
			
			// GetWindowRect writes a native RECT (left, top, right, bottom) into Rectangle's X, Y,
			// Width and Height fields. Width therefore holds the right edge, and subtracting X
			// gives the real width.
			int width = recChild.Width - recChild.X;
			int height = recChild.Height - recChild.Y;
			
			Rectangle recParent=new Rectangle(0,0,0,0);
			GetWindowRect(_owner.Handle, ref recParent);
			
			Point ptCenter=new Point(0,0);
			// Example: a parent at 100,100 to 500,400 gives the centre (300,250). A child 200 wide
			// and 100 high then starts at (200,200).
			ptCenter.X = recParent.X + ((recParent.Width - recParent.X) / 2);
			ptCenter.Y = recParent.Y + ((recParent.Height - recParent.Y) / 2);
			
			
			Point ptStart=new Point(0,0);
			ptStart.X = (ptCenter.X - (width / 2));
			ptStart.Y = (ptCenter.Y - (height / 2));
			
			// Only negative left and top values are clamped to 0. The right and bottom edges are
			// not limited.
			ptStart.X = (ptStart.X < 0) ? 0 : ptStart.X;
			ptStart.Y = (ptStart.Y < 0) ? 0 : ptStart.Y;
			
			// The child keeps its measured size, and repaint is off, so only the position changes.
			MoveWindow(hChildWnd, ptStart.X, ptStart.Y, width, height, false);
		}
	}
}
