/*
 * Checks whether the current Windows user is in the Administrators role, and relaunches this
 * executable through the shell's "runas" verb to request elevation.
 */
using System;
using System.Diagnostics;
using System.Security.Principal;
using System.Windows.Forms;

namespace AntiMalwareToolkit
{
    static class UAC
    {
        public static bool IsAdmin()
        {
            return new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator);
        }

        public static void RestartElevated(string[] args)
        {
            // Each argument is quoted and joined by spaces, so {"/package:Basic", "-x"} becomes
            // "/package:Basic" "-x".
            ProcessStartInfo info = new ProcessStartInfo(Application.ExecutablePath, string.Join(" ", Array.ConvertAll(args, arg => "\"" + arg + "\"")));
            info.UseShellExecute = true;
            info.Verb = "runas";
            Process.Start(info);
        }
    }
}
