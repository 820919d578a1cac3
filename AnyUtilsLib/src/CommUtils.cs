/*
 * Collects stateless helpers for path building, opening documents and URLs through the shell,
 * splitting strings, recursive file search, resizing fonts, and bumping the build number in the
 * project's assembly info file. GetListViewColumnWidths and GetWindowBounds return arrays in
 * exactly the shape their Set counterparts accept, so those pairs can save and restore settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

namespace AnyUtilsLib
{
    public static class CommUtils
    {
        #region FileSystem

        /// <summary>
        /// 生成一个绝对路径。
        /// <para>根据程序路径，把 "a.txt" 变成 "c:\dir\a.txt".</para>
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public static string PrefixWithApplicationPath(string filename)
        {
            // filename must be relative and have no leading backslash, because ForceBackSlash
            // already supplies the separator.
            return ForceBackSlash(Path.GetDirectoryName(Application.ExecutablePath)) + filename;
        }

        /// <summary>
        /// 如果目录不存在，则创建目录。
        /// </summary>
        public static void CreateDirIfNotExists(string dir)
        {
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
        }

        #endregion

        #region OpenWebPage, OpenFile

        public static void OpenWebPage(string URL)
        {
            try
            {
                // A Win32Exception, such as the one raised when nothing is registered to open the
                // target, is swallowed so a failed link click does nothing. Other exceptions still
                // propagate.
                System.Diagnostics.Process.Start(URL);
            }
            catch (Win32Exception) { }
        }

        public static void OpenFile(string filename)
        {
            // Unlike OpenWebPage, this lets any failure from Process.Start reach the caller.
            System.Diagnostics.Process.Start(filename);
        }

        #endregion

        #region strings

        /// <summary>
        /// 分割字符串，分割后的元素不包含空元素，也就是说，
        /// 默认把出现连续分隔符的情况当作一个分隔符看待。
        /// </summary>
        public static string[] SplitIgnoresEmpty(string s, params char[] seperators)
        {
            string[] a = s.Split(seperators);
            List<string> result = new List<string>();
            foreach (string e in a)
            {
                // Whitespace-only pieces are dropped too, but the pieces that are kept are not
                // trimmed, so "a,, b" split on ',' gives "a" and " b".
                if ( e.Trim() != "" )
                    result.Add(e);
            }
            return result.ToArray();
        }

        #endregion

        #region Search Files

        private static List<string> SearchFilesHelper(string path, string pattern, bool recursive)
        {
            List<string> r = new List<string>();
            if (!Directory.Exists(path))
            {
                return r;
            }

            // Files of the current directory come before those of its subdirectories, which gives
            // a depth-first order. Exceptions at the top-level call are not caught.
            r.AddRange(Directory.GetFiles(path, pattern, SearchOption.TopDirectoryOnly));

            if (recursive)
            {
                string[] subpathes = Directory.GetDirectories(path, 
                    "*", SearchOption.TopDirectoryOnly);

                foreach (string subpath in subpathes)
                {
                    // A failure inside one subdirectory, such as denied access, discards that
                    // whole subtree's results but lets the sibling directories continue.
                    try
                    {
                        r.AddRange(SearchFilesHelper(subpath, pattern, recursive));
                    }
                    catch (Exception) { } // Access denided.
                }
            }

            return r;
        }

        /// <summary>
        /// 按给定目录、文件名样式搜索文件。
        /// </summary>
        /// <param name="path">搜索目录</param>
        /// <param name="pattern">文件名样式，如“*.txt”</param>
        /// <param name="recursive">
        /// 是否在子目录下递归调用搜索，
        /// 若不递归，则只搜索指定目录下的文件
        /// </param>
        /// <returns>文件名组成的字符串组</returns>
        public static string[] SearchFiles(string path, string pattern, bool recursive)
        {
            return SearchFilesHelper(path, pattern, recursive).ToArray();
        }

        #endregion

        #region back slash modifier

        /// <summary>
        /// "" => "\", "abc" => "abc\", "abc\" => "abc\"
        /// </summary>
        public static string ForceBackSlash(string path)
        {
            if (path.EndsWith("\\"))
                return path;
            else
                return path + "\\";
        }

        #endregion

        public static void SetListViewColumnWidths(ListView listView, int[] widths)
        {
            if (listView == null || widths == null)
                return;
            // Widths are applied only when the array length equals the column count; otherwise
            // nothing changes.
            if (listView.Columns.Count != widths.Length)
                return;
            for (int i = 0; i < widths.Length; i++)
            {
                listView.Columns[i].Width = widths[i];
            }
        }

        public static int[] GetListViewColumnWidths(ListView listView)
        {
            int[] result = new int[listView.Columns.Count];
            for (int i = 0; i < result.Length; i++)
            {
                result[i] = listView.Columns[i].Width;
            }
            return result;
        }

        /// <summary>
        /// bounds holds left, top, width, height and a maximized flag, as produced by
        /// GetWindowBounds. A null array or any other length is ignored.
        /// </summary>
        public static void SetWindowBounds(Form form, int[] bounds)
        {
            if (form == null)
                return;
            if (bounds == null || bounds.Length != 5)
                return;

            // Manual start position keeps the form from replacing Left and Top with its own
            // placement when it is shown.
            form.StartPosition = FormStartPosition.Manual;
            form.Left = bounds[0];
            form.Top = bounds[1];
            form.Width = bounds[2];
            form.Height = bounds[3];
            if (bounds[4] == 1)
            {
                form.WindowState = FormWindowState.Maximized;
            }
        }

        public static int[] GetWindowBounds(Form form)
        {
            int[] result = new int[5];
            bool isMaximized = (form.WindowState == FormWindowState.Maximized);
            if (isMaximized)
            {
                // Restoring first makes Left, Top, Width and Height report the normal bounds
                // rather than the maximized ones. The form stays in the Normal state afterwards.
                form.WindowState = FormWindowState.Normal;
            }
            result[0] = form.Left;
            result[1] = form.Top;
            result[2] = form.Width;
            result[3] = form.Height;
            result[4] = (isMaximized ? 1 : 0);
            return result;
        }

        /// <summary>
        /// 更改字体的大小。
        /// <para>如果字体为空，或大小不需变更，则不作任何修改</para>
        /// </summary>
        public static Font ChangeFontSize(Font font, float fontSize)
        {
            if (font != null)
            {
                float oldSize = font.Size;
                if (oldSize != fontSize)
                {
                    // Copies the name, style, unit, charset and vertical flag so only the size
                    // differs. The old font is not disposed here, which leaves its lifetime to the
                    // caller.
                    font = new Font(font.Name, fontSize, font.Style, font.Unit, font.GdiCharSet, font.GdiVerticalFont);
                }
            }
            return font;
        }

        /// <summary>
        /// 该函数仅在 VS 开发过程中调用，采用该函数控制版本号，
        /// 减少发布时的工作任务量。
        /// </summary>
        public static void IncrementBuild()
        {
            string path = Application.StartupPath; // .\bin\debug
            // Only the length of "bin\debug" is removed, not checked, so the startup path must end
            // in a tail of exactly that length. For example, C:\proj\bin\Debug becomes C:\proj\.
            path = path.Substring(0, path.Length - "bin\\debug".Length); // 上级目录？
            path = path + "Properties\\AssemblyInfo.cs"; // 项目设置里面的程序信息

            FileInfo fi = new FileInfo(path);
            if (fi.Exists)
            {
                StreamReader sr = new StreamReader(fi.FullName);
                string text = sr.ReadToEnd();
                sr.Close();

                int p = text.LastIndexOf("[assembly: AssemblyVersion");
                for (int i = 0; i < 3; i++) // 定位到第三小节
                {
                    p = text.IndexOf(".", p) + 1;
                }
                int q = text.IndexOf("\"", p); // ['.'=>after]

                int build = Convert.ToInt32(text.Substring(p, q - p)) + 1;
                text = text.Substring(0, p) + build.ToString() + text.Substring(q);

                p = text.LastIndexOf("[assembly: AssemblyFileVersion");
                for (int i = 0; i < 3; i++)
                {
                    p = text.IndexOf(".", p) + 1;
                }
                q = text.IndexOf("\"", p);
                // The file version's fourth part gets the same number rather than its own
                // increment, keeping the build parts of both versions equal.
                text = text.Substring(0, p) + build.ToString() + text.Substring(q);

                StreamWriter sw = new StreamWriter(fi.FullName);
                sw.Write(text);
                sw.Close();
            }
        }

    }
}
