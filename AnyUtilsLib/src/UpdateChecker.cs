/*
 * Checks a remote product record against a known version. Check downloads the record to a
 * temporary file, reads it as ProductInfo and deletes the file. CompareVersion then decides
 * whether the downloaded version is newer.
 */
using System;
using System.Net;
using System.IO;


namespace AnyUtilsLib
{
    public static class UpdateChecker
    {
        /// <summary>
        /// Corresponding parts are compared as integers, and the first difference decides the
        /// result. For parts {1,10} and {1,9}, the result is 10 - 9 = 1. A part that is not a
        /// number makes int.Parse throw.
        /// </summary>
        private static int CompareVersion(string v1, string v2)
        {
            string [] s1 = CommUtils.SplitIgnoresEmpty(v1, '.');
            string [] s2 = CommUtils.SplitIgnoresEmpty(v2, '.');
            int l = Math.Min(s1.Length, s2.Length);
            for (int i = 0; i < l; i++)
            {
                int d = int.Parse(s1[i]) - int.Parse(s2[i]);
                if (d != 0)
                {
                    return d;
                }
            }
            // When all shared parts are equal, the version with more parts counts as higher. For
            // example, {1,2} against {1,2,0} gives -1.
            return s1.Length - s2.Length;
        }

	// return productinfo if update available.
        public static ProductInfo Check(string oldVersion, string checkURL)
        {
            ProductInfo pi;
            using (WebClient w = new WebClient())
            {
                // The temporary file is deleted in finally, whether the download or the read
                // succeeds or not. Exceptions from either still reach the caller.
                string f = Path.GetTempFileName();
                try
                {
                    w.DownloadFile(checkURL, f);
                    pi = (ProductInfo)ObjectPersist.Read(typeof(ProductInfo), f);
                }
                finally
                {
                    File.Delete(f);
                }
            }
            // check is there is a new version number
            if (CompareVersion(pi.Version, oldVersion) > 0)
            {
                // The record is returned only when its version is strictly greater than
                // oldVersion. An equal or lower version gives null.
                return pi;
            }
            return null;
        }
    }
}
