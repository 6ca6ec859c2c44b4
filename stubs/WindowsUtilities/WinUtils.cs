// Stand-in for the WindowsUtilities library of Win32 window calls (window search by title and
// SetForegroundWindow), which cannot be had here. It gives CTClient.SetVscodeFocus the members
// it calls and hands the work to Debian's xdotool on the X display named by $DISPLAY.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace WindowsUtilities
{
    public static class WinUtils
    {
        /// <summary>
        /// Gives the windows whose title holds titleText, as found by "xdotool search --name".
        /// xdotool takes the name as an extended regular expression matched without regard to
        /// case, so the text's special characters are made literal. An empty list means none
        /// matched.
        /// </summary>
        public static IEnumerable<IntPtr> FindWindowsWithText(string titleText)
        {
            List<IntPtr> windows = new List<IntPtr>();
            // Mono puts a title's UTF-8 bytes in WM_NAME typed as Latin-1, and xdotool matches the
            // name read that way, so a title beyond ASCII is also looked for in that form.
            string monoTitle = Encoding.GetEncoding("iso-8859-1").GetString(Encoding.UTF8.GetBytes(titleText));
            foreach (string title in new[] { titleText, monoTitle }.Distinct())
            {
                // Special characters go in brackets, e.g. "a.js" gives "a[.]js", rather than after
                // a backslash, since Mono and .NET split the argument string differently around
                // backslashes. Only '^' keeps a backslash, which both leave as it is.
                string pattern = Regex.Replace(title, @"[.\[{()*+?$|\\]", "[$0]").Replace("^", @"\^");
                string stdOut;
                string stdErr;
                int exitCode = RunXdotool(string.Format("search --name \"{0}\"", pattern.Replace("\"", "\\\"")), out stdOut, out stdErr);
                // xdotool search exits with 1 and prints nothing when no window matches.
                if (exitCode == 1 && stdOut.Trim().Length == 0 && stdErr.Trim().Length == 0)
                    continue;
                if (exitCode != 0)
                    throw new Exception(string.Format("xdotool search failed with exit code {0}:\n{1}", exitCode, stdErr));
                foreach (string line in stdOut.Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    windows.Add(new IntPtr(long.Parse(line.Trim())));
                }
            }
            return windows;
        }

        /// <summary>
        /// Raises the window and gives it the input focus. windowactivate is not used because it
        /// needs a window manager, which Xvfb does not have. Returns false if either step fails.
        /// </summary>
        public static bool SetForegroundWindow(IntPtr hWnd)
        {
            string stdOut;
            string stdErr;
            long id = hWnd.ToInt64();
            return RunXdotool("windowraise " + id, out stdOut, out stdErr) == 0
                && RunXdotool("windowfocus " + id, out stdOut, out stdErr) == 0;
        }

        /// <summary>
        /// Runs xdotool with the arguments and gives its exit code and output.
        /// </summary>
        private static int RunXdotool(string arguments, out string stdOut, out string stdErr)
        {
            ProcessStartInfo psi = new ProcessStartInfo("xdotool", arguments);
            psi.UseShellExecute = false;
            psi.CreateNoWindow = true;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            using (Process p = Process.Start(psi))
            {
                // Standard error is read on another task so a full pipe on either stream cannot
                // block xdotool.
                Task<string> errTask = p.StandardError.ReadToEndAsync();
                stdOut = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                stdErr = errTask.Result;
                return p.ExitCode;
            }
        }
    }
}
