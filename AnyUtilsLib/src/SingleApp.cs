/*
 * Uses a named mutex to tell the first running instance from later ones. The first instance writes
 * a window handle to a shared file. A later instance reads that handle and sends WM_RESTORE_APP to
 * it. StoreCallbackHandle must run in the first instance before a later instance calls
 * InformFirstInstance, or the later call returns false. Each method throws InstanceException when
 * called in the wrong kind of instance.
 */
using System;
using System.IO;
using System.Threading;
using System.Runtime.InteropServices;

namespace AnyUtilsLib
{
    // http://en.wikipedia.org/wiki/SendMessage
    // http://pinvoke.net/default.aspx/user32/SendMessage.html
    public class InstanceException : Exception
    {
        public InstanceException(string methodName)
            : base("Method " + methodName + " is not allowed in this instance.")
        {
        }
    }

    public class SingleApp
    {
        /// <summary>
        /// The message goes out with zero wParam and lParam. The window whose handle was stored
        /// must handle this value itself.
        /// </summary>
        public const uint WM_RESTORE_APP = 0x9195;

        [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(HandleRef hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        private Mutex mutex;
        private string storeFilename;
 
	public bool IsFirstInstance
        {
            get
            {
                return mutexOk;
            }
        }
	private readonly bool mutexOk;

	// make sure it is a valid path ...
        public SingleApp(string uniqueName, string storeFilename)
        {
            // The mutex is requested with initial ownership. The out flag is true only when this
            // call created it, and that flag alone decides IsFirstInstance.
            this.mutex = new Mutex(true, uniqueName, out this.mutexOk);
            this.storeFilename = storeFilename;
        }

        public void StoreCallbackHandle(IntPtr callbackHandle)
        {
            if (!this.IsFirstInstance)
                throw new InstanceException("StoreCallbackHandle()");

            try
            {
                StreamWriter writer = File.CreateText(this.storeFilename);
                // The handle is written as decimal text. Any failure here is swallowed, including
                // ToInt32 throwing for a handle outside Int32 range, so no error reaches the
                // caller.
                writer.Write(callbackHandle.ToInt32());
                writer.Close();
            }
            catch (Exception)
            {
            }
        }

        public bool InformFirstInstance()
        {
            if (this.IsFirstInstance)
                throw new InstanceException("InformFirstInstance()");

            try
            {
                StreamReader reader = File.OpenText(this.storeFilename);
                string callbackHandle = reader.ReadLine();
                reader.Close();

                // Only the first line is read. A missing file, an empty file or non-numeric text
                // throws, and the catch below turns that into false.
                HandleRef handle = new HandleRef(null, new IntPtr(Int32.Parse(callbackHandle)));
                SendMessage(handle, WM_RESTORE_APP, new IntPtr(0), new IntPtr(0));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        ~SingleApp()
        {
            try
            {
                // Only the first instance deletes the file. Later instances leave it for the first
                // instance's window.
                if (this.IsFirstInstance && File.Exists(this.storeFilename))
                    File.Delete(this.storeFilename);
            }
            catch (Exception)
            {
            }
        }
    }
}
