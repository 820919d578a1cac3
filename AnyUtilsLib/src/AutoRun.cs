/*
 * Adds or removes a per-user startup entry, stored as a named value under the current user's Run
 * registry key.
 */
using System;
using Microsoft.Win32;

namespace AnyUtilsLib
{
    public static class AutoRun
    {
        private static string Quote(string s)
        {
            return "\"" + s + "\"";
        }

        private static RegistryKey OpenAutoRunKey()
        {
            return Registry.CurrentUser.OpenSubKey(
                @"Software\Microsoft\Windows\CurrentVersion\Run", true);
        }

        public static void EnableAutoRun(string appName, string appPath, string arg)
        {
            // Quoting keeps paths with spaces intact, so C:\a b\x.exe with -min is stored as "C:\a
            // b\x.exe" "-min". A null or blank arg adds nothing.
            appPath = Quote(appPath);
            if (arg != null && arg.Trim() != "")
                appPath = appPath + " " + Quote(arg);

            RegistryKey rk = OpenAutoRunKey();
            rk.SetValue(appName, appPath);
            rk.Close();
        }

        public static void DisableAutoRun(string appName)
        {
            RegistryKey rk = OpenAutoRunKey();
            // DeleteValue throws when the value is absent, so this check turns disabling a missing
            // entry into a no-op.
            if (rk.GetValue(appName) != null)
                rk.DeleteValue(appName);
            rk.Close();
        }
    }
}
