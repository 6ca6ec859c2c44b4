/*
 * Runs a loopback socket server for the tests to stand on the other end of the client's link. The
 * constructor binds a listener on a free port and starts a background thread that accepts one
 * client, then reads length-prefixed UTF-8 JSON frames in a loop. Connect is answered at once, and
 * every other message is queued in Received, where Expect and AssertNothingSent take them in
 * arrival order. Send and SendBody write to the socket that thread accepted, so they depend on the
 * client having connected first.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace CalcHelper.Tests
{
    // The editor's side of CTClient's protocol: answers Connect and keeps every other message.
    public sealed class TestServer : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system pick a free port, and Port reads the one actually bound.
        /// </summary>
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        private Socket socket;
        public readonly BlockingCollection<JObject> Received = new BlockingCollection<JObject>();
        public bool Connected;

        public TestServer()
        {
            listener.Start();
            new Thread(Run) { IsBackground = true }.Start();
        }

        public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

        // Writes the port file beside the script, where CTClient reads it.
        public void WritePortFile(string folder)
        {
            File.WriteAllText(Path.Combine(folder, ".calctools"), Port.ToString());
        }

        private void Run()
        {
            try
            {
                socket = listener.AcceptSocket();
                Connected = true;
                while (true)
                {
                    // A frame is a 4-byte length in BitConverter's byte order, then that many body
                    // bytes, so a 20-byte body arrives as 24 bytes.
                    byte[] body = Read(BitConverter.ToInt32(Read(4), 0));
                    JObject msg = JObject.Parse(Encoding.UTF8.GetString(body));
                    if ((string)msg["Command"] == "Connect")
                        Send("ConnectAck");
                    else
                        Received.Add(msg);
                }
            }
            catch (Exception)
            {
                // The client went away.
            }
        }

        private byte[] Read(int count)
        {
            byte[] buf = new byte[count];
            // Receive may return fewer bytes than asked, so it loops. A return of 0 means the
            // client closed, and the exception ends Run through its catch.
            for (int got = 0, n; got < count; got += n)
                if ((n = socket.Receive(buf, got, count - got, SocketFlags.None)) == 0)
                    throw new IOException("closed");
            return buf;
        }

        public void Send(string command, string fileName = null, string data = null)
        {
            JObject msg = new JObject { ["Id"] = "VSC", ["Command"] = command };
            if (fileName != null)
                msg["FileName"] = fileName;
            if (data != null)
                msg["Data"] = data;
            SendBody(msg.ToString(Formatting.None));
        }

        // One frame as CTClient reads it: the body's length in UTF-8 bytes, then the body.
        public void SendBody(string text)
        {
            byte[] body = Encoding.UTF8.GetBytes(text);
            socket.Send(BitConverter.GetBytes(body.Length).Concat(body).ToArray());
        }

        // The next message received, which must be the given command.
        public JObject Expect(string command)
        {
            JObject msg;
            // Takes and removes the next message within 10 seconds, so two Expect calls check two
            // successive messages.
            Assert.True(Received.TryTake(out msg, 10000), "no message; expected " + command);
            Assert.Equal(command, (string)msg["Command"]);
            return msg;
        }

        public void AssertNothingSent()
        {
            JObject msg;
            Assert.False(Received.TryTake(out msg, 300), "unexpected message " + msg);
        }

        public void Dispose()
        {
            listener.Stop();
            if (socket != null)
                socket.Close();
        }
    }
}
