/*
 * Stand-in for the uninstaller that the installer ships as SJUN\SJ_UNINSTALL.exe, which the tray
 * program starts to uninstall. It does only the safe part of that work: it removes the per-user
 * Run value "WELMEZA.exe" that the program writes at each start, and says whether there was one.
 * The installed files, the DNS service and the program's data are left in place.
 */
using Microsoft.Win32;
using System;
using System.Windows.Forms;

namespace Uninstaller
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            string message;
            try
            {
                using (RegistryKey rk = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true))
                {
                    if (rk != null && rk.GetValue("WELMEZA.exe") != null)
                    {
                        rk.DeleteValue("WELMEZA.exe");
                        message = "WELMEZA no longer starts at logon: its startup entry was removed.";
                    }
                    else
                    {
                        message = "WELMEZA had no startup entry to remove.";
                    }
                }
            }
            catch (Exception ex)
            {
                message = "The startup entry could not be removed: " + ex.Message;
            }
            MessageBox.Show(message, "Uninstall WELMEZA");
        }
    }
}
