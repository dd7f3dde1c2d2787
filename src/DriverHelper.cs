/*
 * Installs the TSC.inf driver found in Lib\Drivers beside the running assembly by running pnputil
 * through cmd.exe with hidden, redirected output. The captured output is shown in a message box,
 * then parsed for two numbers, and the install counts as successful only when both match and are
 * nonzero. Any exception is shown to the user and also yields false.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BelteNia.Utils;
using Microsoft.Win32;
using System.Text.RegularExpressions;

namespace BelteNia
{
    class DriverHelper
    {
        public static bool DriverInstall()
        {
            string location = System.Reflection.Assembly.GetExecutingAssembly().Location;
            string path = Path.GetDirectoryName(location);

            ProcessStartInfo processInfo = new ProcessStartInfo();
            processInfo.FileName = "cmd.exe";
            // A 32-bit process on 64-bit Windows has System32 redirected to SysWOW64, so the
            // Sysnative alias is used to reach the 64-bit pnputil.
            if (IntPtr.Size == 4 && Environment.Is64BitOperatingSystem)
            {
                processInfo.Arguments = "/C C:\\Windows\\Sysnative\\pnputil -i -a " + BusinessLogicUtils.AddQuotesIfRequired(path) + "\\Lib\\Drivers\\TSC.inf";
            }
            else if (IntPtr.Size == 4 && !Environment.Is64BitOperatingSystem)
            {
                processInfo.Arguments = "/C C:\\Windows\\System32\\pnputil -i -a " + BusinessLogicUtils.AddQuotesIfRequired(path) + "\\Lib\\Drivers\\TSC.inf";
            }
            else
            {
                // A 64-bit process is not redirected, so pnputil is found through the PATH.
                processInfo.Arguments = "/C pnputil -i -a " + BusinessLogicUtils.AddQuotesIfRequired(path) + "\\Lib\\Drivers\\TSC.inf";
            }
            processInfo.Verb = "runas";
            processInfo.UseShellExecute = false;
            // Reading StandardOutput needs redirection, which requires UseShellExecute to be
            // false.
            processInfo.RedirectStandardOutput = true;
            processInfo.WindowStyle = ProcessWindowStyle.Hidden;
            processInfo.CreateNoWindow = true;

            string output = "";
            bool driverResult = false;

            try
            {
                using (Process process = Process.Start(processInfo))
                {
                    using (StreamReader reader = process.StandardOutput)
                    {
                        output = reader.ReadToEnd();
                        MessageBox.Show(output);
                        // Singleline lets ".+" span lines; the pattern captures the first two
                        // "label: number" values, each followed by a line break.
                        Match match = Regex.Match(output, ".+: +([0-9]+)[\r\n].+: +([0-9]+)[\r\n ]+", RegexOptions.Singleline);
                        if (match.Success)
                        {
                            // For example, "2" and "2" gives true, while "0" and "0" or "2" and
                            // "1" give false.
                            if (match.Groups[1].Value != "0" && match.Groups[1].Value == match.Groups[2].Value)
                            {
                                driverResult = true;
                            }
                            else
                            {
                                driverResult = false;
                            }
                        }
                        else
                        {
                            driverResult = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                output = "";
                driverResult = false;
            }
            
            return driverResult;
        }
    }
}
