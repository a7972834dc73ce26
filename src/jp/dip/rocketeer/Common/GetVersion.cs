/*
 * Builds a one-line program description from the entry executable's file name, the file version of
 * the assembly holding this code, the compiled and running runtime versions and the process
 * pointer width. ToStrMain fills a six-slot string array, and ToStr joins every slot except the
 * directory in slot 1.
 */
using System;
using System.Linq;

using System.Reflection;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace jp.dip.rocketeer.Common
{
    public class GetVersion
    {
        public static string ToStr()
        {
            string[] parts = ToStrMain();
            return parts[0] + " ver." + parts[2] + " (Compiled ver." + parts[3] + "/Run ver." + parts[4] + "{" + parts[5] + "})";
        }

        public static string[] ToStrMain()
        {
            string[] ret = new string[6];
            for(int i = 0; i < ret.Length; i++)
            {
                ret[i] = "";
            }
            FileVersionInfo ver = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
            // Splitting on backslash leaves the file name last; blanking that element makes Join
            // return the directory with a trailing backslash, e.g. C:\dir\a.exe gives a.exe and
            // C:\dir\.
            string[] path = Assembly.GetEntryAssembly().Location.Split('\\');
            ret[0] = path[path.Length - 1];
            path[path.Length - 1] = "";
            ret[1] = string.Join("\\", path);

            ret[2] = ver.FileVersion;
            ret[3] = Assembly.GetExecutingAssembly().ImageRuntimeVersion;
            ret[4] = System.Runtime.InteropServices.RuntimeEnvironment.GetSystemVersion();
            // A 4-byte pointer means a 32-bit process and an 8-byte pointer a 64-bit one.
            if(IntPtr.Size == 4)
            {
                ret[5] = "(Win32)";
            }
            else if (IntPtr.Size == 8)
            {
                ret[5] = "(Win64)";
            }
            else { ret[5] = "(IntPtr.Size=" + IntPtr.Size.ToString() + ")"; }
            return ret;
        }
    }
}
