// Stand-in for the Calc Tool Server, the code editor extension that starts Calc Helper and talks
// to it over CTClient's loopback protocol, which cannot be had here. It writes the port file,
// starts Calc Helper, answers its Connect, prints every message from it as one JSON line on
// stdout and sends each JSON line typed on stdin to it. It also shows a window titled the way
// CTClient.SetVscodeFocus looks for the editor, and prints the clipboard text that comes with
// BoxSelDOC, GotoCode and GotoCodeCloseFind.
//
// Usage: mono CalcToolServer.exe <path of form script> <path of CalcHelper.exe>
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CalcToolServer
{
    static class Program
    {
        private static NetworkStream stream;
        private static readonly object sendLock = new object();
        private static readonly object endLock = new object();
        private static Form editorWindow;

        static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("Usage: CalcToolServer.exe <path of form script> <path of CalcHelper.exe>");
                return 2;
            }
            string scriptPath = Path.GetFullPath(args[0]);
            string calcHelperExe = Path.GetFullPath(args[1]);

            // The port file sits beside the script, where CTClient reads it.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            File.WriteAllText(Path.Combine(Path.GetDirectoryName(scriptPath), ".calctools"), port.ToString());
            PrintLine(new JObject(new JProperty("Server", string.Format("Listening on 127.0.0.1:{0}", port))));

            ShowEditorWindow(scriptPath);

            StartCalcHelper(calcHelperExe, scriptPath);
            TcpClient client = listener.AcceptTcpClient();
            listener.Stop();
            stream = client.GetStream();
            PrintLine(new JObject(new JProperty("Server", "Calc Helper connected")));

            Thread reader = new Thread(ReadMessages);
            reader.IsBackground = true;
            reader.Start();

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                JObject msg;
                try
                {
                    msg = JObject.Parse(line);
                }
                catch (JsonException ex)
                {
                    Console.Error.WriteLine("Not a JSON message, skipped: {0}", ex.Message);
                    continue;
                }
                if (msg["Id"] == null)
                    msg["Id"] = "VSC";
                try
                {
                    Send(msg);
                }
                catch (IOException ex)
                {
                    // The reader ends the server once it sees the disconnect.
                    Console.Error.WriteLine("Could not send the message: {0}", ex.Message);
                }
            }

            // With stdin closed nothing more is sent. Calc Helper exiting or disconnecting ends
            // the server from another thread.
            PrintLine(new JObject(new JProperty("Server", "stdin closed, waiting for Calc Helper to exit")));
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        /// <summary>
        /// Shows the window that stands for the editor on its own STA thread, titled as
        /// CTClient.SetVscodeFocus searches for it. The folder name is taken after the last '\',
        /// as CTClient does, so under Mono it is the whole folder path. Returns once the window's
        /// handle exists.
        /// </summary>
        private static void ShowEditorWindow(string scriptPath)
        {
            string workFolder = Path.GetDirectoryName(scriptPath);
            string vscFolderName = workFolder.Substring(workFolder.LastIndexOf('\\') + 1);
            string title = string.Format("{0} - {1} - Visual Studio Code", Path.GetFileName(scriptPath), vscFolderName);
            ManualResetEvent shown = new ManualResetEvent(false);

            Thread uiThread = new Thread(() =>
            {
                editorWindow = new Form();
                editorWindow.Text = title;
                editorWindow.ClientSize = new System.Drawing.Size(480, 60);
                editorWindow.Load += (sender, e) => shown.Set();
                Application.Run(editorWindow);
            });
            uiThread.SetApartmentState(ApartmentState.STA);
            uiThread.IsBackground = true;
            uiThread.Start();
            shown.WaitOne();
        }

        /// <summary>
        /// Starts Calc Helper with the script's full path, as the extension does. Under Mono the
        /// exe is run through mono. Calc Helper's own console output goes to stderr so that
        /// stdout holds only this server's JSON lines. The server ends when Calc Helper exits.
        /// </summary>
        private static void StartCalcHelper(string exe, string scriptPath)
        {
            ProcessStartInfo psi;
            if (Type.GetType("Mono.Runtime") != null)
                psi = new ProcessStartInfo("mono", string.Format("\"{0}\" \"{1}\"", exe, scriptPath));
            else
                psi = new ProcessStartInfo(exe, string.Format("\"{0}\"", scriptPath));
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;

            Process p = new Process();
            p.StartInfo = psi;
            p.EnableRaisingEvents = true;
            p.OutputDataReceived += (sender, e) =>
            {
                if (e.Data != null)
                    Console.Error.WriteLine(e.Data);
            };
            p.Exited += (sender, e) => End(string.Format("Calc Helper exited with code {0}", p.ExitCode));
            p.Start();
            p.BeginOutputReadLine();
        }

        /// <summary>
        /// Reads messages from Calc Helper until it disconnects: a 4-byte little-endian length,
        /// then that many bytes of UTF-8 JSON. Each is printed; Connect is answered with
        /// ConnectAck, and for the commands whose text travels through the clipboard the
        /// clipboard text is printed too.
        /// </summary>
        private static void ReadMessages()
        {
            byte[] lenBytes = new byte[4];
            try
            {
                while (ReadFull(lenBytes))
                {
                    byte[] body = new byte[BitConverter.ToInt32(lenBytes, 0)];
                    if (!ReadFull(body))
                        break;
                    JObject msg = JObject.Parse(Encoding.UTF8.GetString(body));
                    PrintLine(msg);
                    switch ((string)msg["Command"])
                    {
                        case "Connect":
                            Send(new JObject(new JProperty("Id", "VSC"), new JProperty("Command", "ConnectAck")));
                            break;
                        case "BoxSelDOC":
                        case "GotoCode":
                        case "GotoCodeCloseFind":
                            string text = (string)editorWindow.Invoke(new Func<string>(() => Clipboard.GetText()));
                            PrintLine(new JObject(new JProperty("Clipboard", text)));
                            break;
                    }
                }
            }
            catch (IOException)
            {
                // A reset connection counts as a disconnect.
            }
            End("Calc Helper disconnected");
        }

        /// <summary>
        /// Fills the buffer from the connection. Returns false if Calc Helper closed it first.
        /// </summary>
        private static bool ReadFull(byte[] buffer)
        {
            int read = 0;
            while (read < buffer.Length)
            {
                int n = stream.Read(buffer, read, buffer.Length - read);
                if (n == 0)
                    return false;
                read += n;
            }
            return true;
        }

        /// <summary>
        /// Sends one message framed as CTClient reads it: the 4-byte little-endian length of the
        /// UTF-8 JSON, then the JSON.
        /// </summary>
        private static void Send(JObject msg)
        {
            byte[] body = Encoding.UTF8.GetBytes(msg.ToString(Formatting.None));
            byte[] frame = new byte[4 + body.Length];
            BitConverter.GetBytes(body.Length).CopyTo(frame, 0);
            body.CopyTo(frame, 4);
            lock (sendLock)
            {
                stream.Write(frame, 0, frame.Length);
            }
        }

        private static void PrintLine(JObject line)
        {
            Console.Out.WriteLine(line.ToString(Formatting.None));
            Console.Out.Flush();
        }

        /// <summary>
        /// Prints why the server ends and ends it. Only the first caller prints, since Calc
        /// Helper exiting also closes the connection.
        /// </summary>
        private static void End(string reason)
        {
            lock (endLock)
            {
                PrintLine(new JObject(new JProperty("Server", reason)));
                Environment.Exit(0);
            }
        }
    }
}
