using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace CalcHelper.Tests
{
    // Calc Helper started as the editor starts it: its own process under Mono, on Xvfb's display.
    public class ProgramTests
    {
        // A letter outside ASCII in the script's folder, as in many users' folders.
        private readonly string folder = Directory.CreateDirectory(Path.Combine(App.NewFolder(), "formulär")).FullName;
        private readonly string temp = App.NewFolder();
        private readonly string data = App.NewFolder();

        // The sample form under a name of its own, so that its window is told from the one of
        // the tests that run Form1 in this process.
        public ProgramTests()
        {
            File.Copy(Path.Combine(App.Samples, "abcd1234.js"), Path.Combine(folder, "prog1234.js"));
            File.Copy(Path.Combine(App.Samples, "ABCD1234.zip"), Path.Combine(folder, "PROG1234.zip"));
        }

        private Process Start(string script)
        {
            ProcessStartInfo psi = new ProcessStartInfo("mono")
            {
                UseShellExecute = false,
                Arguments = string.Format("\"{0}\" \"{1}\"", Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "CalcHelper.exe"), script),
                RedirectStandardOutput = true
            };
            // Its temp files and its settings go to folders of the test's own.
            psi.EnvironmentVariables["TMPDIR"] = temp;
            psi.EnvironmentVariables["XDG_DATA_HOME"] = data;
            return Process.Start(psi);
        }

        private static string Xdotool(string args)
        {
            using (Process p = Process.Start(new ProcessStartInfo("xdotool", args) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                string output = p.StandardOutput.ReadToEnd().Trim();
                p.WaitForExit();
                return output;
            }
        }

        // The id of the window with this title, once it shows.
        private static string Window(string title)
        {
            string id = "";
            for (int i = 0; i < 100 && id == ""; i++)
            {
                Thread.Sleep(200);
                id = Xdotool("search --onlyvisible --name \"^" + title + "$\"").Split('\n')[0];
            }
            Assert.NotEqual("", id);
            return id;
        }

        [Fact]
        public void StartsOnTheFormEndsOnDisconnectingAndComesBackWhereItWas()
        {
            string geometry = null;
            for (int run = 0; run < 2; run++)
            {
                using (TestServer server = new TestServer())
                {
                    server.WritePortFile(folder);
                    using (Process helper = Start(Path.Combine(folder, "prog1234.js")))
                    {
                        string window = Window("PROG1234.zip - Calc Helper 1.0");
                        Assert.True(server.Connected);
                        if (run == 0)
                        {
                            // File names cross the socket whole, both ways.
                            server.Send("CBCBoxSel", Path.Combine(folder, "prog1234.js"));
                            server.Expect("CBCBoxSelAck");
                            server.Send("CBCBoxSel", Path.Combine(folder, "wxyz9876.js"));
                            Assert.Equal(Path.Combine(folder, "prog1234.js"), (string)server.Expect("CBCBoxSelFileNack")["FileName"]);
                            Xdotool("windowmove " + window + " 140 90");
                            Xdotool("windowsize " + window + " 880 640");
                            Thread.Sleep(1000);
                            geometry = Xdotool("getwindowgeometry " + window);
                        }
                        else
                            Assert.Equal(geometry.Substring(geometry.IndexOf('\n')), Xdotool("getwindowgeometry " + window).Substring(geometry.IndexOf('\n')));

                        server.Send("Disconnecting");
                        Assert.True(helper.WaitForExit(20000), "Calc Helper ended");
                        Assert.Equal(0, helper.ExitCode);
                    }
                }
                // The zip's files and the rendered pages were removed, and the settings were saved.
                Assert.Empty(Directory.GetFileSystemEntries(temp));
                Assert.Single(Directory.GetFiles(data, "user.config", SearchOption.AllDirectories));
            }
        }

        [Fact]
        public void AScriptThatIsNotAFormIsReportedAndTheProgramEnds()
        {
            using (TestServer server = new TestServer())
            {
                server.WritePortFile(folder);
                using (Process helper = Start(Path.Combine(folder, "notaform.js")))
                {
                    string window = Window("Calc Helper Error");
                    Xdotool("windowfocus --sync " + window + " key Return");
                    Assert.True(helper.WaitForExit(20000), "Calc Helper ended");
                    Assert.False(server.Connected);
                }
            }
        }
    }
}
