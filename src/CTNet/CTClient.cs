/*
 * Connects a Windows Forms helper to a local editor-side server over TCP on the loopback address,
 * reading the port from a file, and exchanges JSON CTMessage objects framed by a 4-byte length
 * prefix. StartClient runs a blocking handshake: connect, send "Connect", then arm the receive
 * chain and wait for a "ConnectAck". Each received message goes through a chain: ReceiveAsync
 * reads the prefix, InitAsyncReadCallback sizes a StateObject, AsyncReadCallback gathers the body
 * and hands it to ProcessMessage, and then ReceiveAsync is called again. ProcessMessage compares
 * incoming file names with vscFile, flips vscodeLock and raises CtClientEvent. The socket, the
 * wait handles and the file paths are static, so every CTClient instance shares them.
 * VSCFileInfo.VerifyFileInfo checks a file path and fills the values that the CTClient constructor
 * copies.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WindowsUtilities;
using System.Linq;
using Newtonsoft.Json;

namespace CTNet
{

    /// <summary>
    /// Payload for CtClientEvent; eventMsg holds box data or user-facing text, depending on
    /// eventType.
    /// </summary>
    public class CtClientArgs : EventArgs
    {
        public ctEvent eventType { get; set; }
        public string eventMsg { get; set; }
    }

    /// <summary>
    /// Bridges the helper UI and the editor server; outgoing calls check the shared socket first,
    /// and incoming messages surface only as CtClientEvent notifications.
    /// </summary>
    public class CTClient
    {
        #region ----- CLASS DATA -----

        /// <summary>
        /// Set true by ProcessMessage when the editor's active, opened or saved file differs from
        /// vscFile, or when vscFile is closed; cleared when vscFile is opened, activated or saved
        /// again.
        /// </summary>
        public bool vscodeLock;

        /// <summary>
        /// Static, so shared by every CTClient; bExiting is set only by StopClient, and bConnected
        /// is set when a ConnectAck arrives.
        /// </summary>
        static private bool bExiting = false;
        static private bool bConnected = false;
        /// <summary>
        /// Filled by ReadPortNumber through int.TryParse, and left at 0 when parsing fails.
        /// </summary>
        static private int port = 0;
        static private Socket client = null;
        /// <summary>
        /// Static and public, holding the upper-cased name without extension that SetFileInfo
        /// copies from VSCFileInfo.
        /// </summary>
        static public string vscFileNameNoExt = null;
        static private string workFile = null;
        static private string workFolder = null;
        static private string portFile = null;

        static private IntPtr _hWnd = IntPtr.Zero;
        static private CTMessage gMsg = new CTMessage();

        // Thread signal.
        static private ManualResetEvent allDone = new ManualResetEvent(false);
        /// <summary>
        /// Handshake signals: ConnectCallback sets connectDone on success and on failure,
        /// SendCallback sets sendMsgDone after any completed send, and receiveMsgDone is set by a
        /// VSC ConnectAck or by StopClient.
        /// </summary>
        static private ManualResetEvent msgDone = new ManualResetEvent(false);
        static private ManualResetEvent sendMsgDone = new ManualResetEvent(false);
        static private ManualResetEvent receiveMsgDone = new ManualResetEvent(false);
        static private ManualResetEvent sendDone = new ManualResetEvent(false);
        static private ManualResetEvent connectDone = new ManualResetEvent(false);
        static private ManualResetEvent connectAckDone = new ManualResetEvent(false);

        /// <summary>
        /// Chooses the command that SendBoxSelections uses and gates several ProcessMessage cases;
        /// the constructor starts it at off.
        /// </summary>
        public boxSelDest boxSelClient;
        /// <summary>
        /// Set by ConnectCallback when EndConnect throws; StartClient reads it once connectDone is
        /// signalled.
        /// </summary>
        public bool connException;

        public VSCFileInfo vscFileInfo;

        /// <summary>
        /// Full path in lower case; every incoming FileName goes through the same GetFullPath and
        /// ToLower steps before comparison, so "C:\Work\ABCD1234.js" and "c:\work\abcd1234.js"
        /// count as equal.
        /// </summary>
        public string vscFile;
        public string zipFile;

        #endregion

        #region ----- CLASS CALC TOOL EVENTS -----

        private EventHandler<CtClientArgs> ctClientEventHandler;
        public event EventHandler<CtClientArgs> CtClientEvent
        {
            // Lock-free subscribe: combine onto the value just read, and publish with
            // CompareExchange only if the field still holds that value. Otherwise retry with the
            // value returned, so concurrent adds are not lost.
            add 
            {
                var handler = ctClientEventHandler;
                EventHandler<CtClientArgs> expected;
                do
                {
                    expected = handler;
                    var newHandler = (EventHandler<CtClientArgs>)Delegate.Combine(expected, value);
                    handler = Interlocked.CompareExchange(ref ctClientEventHandler, newHandler, expected);
                } 
                while (handler != expected);
            }

            // Mirrors add, using Delegate.Remove in the same compare-and-retry loop.
            remove 
            {
                var handler = ctClientEventHandler;
                EventHandler<CtClientArgs> expected;
                do
                {
                    expected = handler;
                    var newHandler = (EventHandler<CtClientArgs>)Delegate.Remove(expected, value);
                    // Same retry loop as add; Delegate.Remove returns null once the last handler
                    // goes, which leaves ctClientEventHandler null.
                    handler = Interlocked.CompareExchange(ref ctClientEventHandler, newHandler, expected);

                } while (handler != expected);
            }
        }

        /// <summary>
        /// Invoked on the calling thread; for events raised from ProcessMessage, that is the socket
        /// callback thread, not the thread that called StartClient.
        /// </summary>
        protected virtual void OnCtClientEvent(CtClientArgs e)
        {
            if (ctClientEventHandler != null)
                ctClientEventHandler(this, e);
        }

        #endregion

        #region ----- CALC HELPER CALLED FUNCTIONS -----

        /// <summary>
        /// Copies paths from vscodeFileInfo, including the port file; SetFileInfo passes fileTmp to
        /// Path.GetFullPath, which throws on null, so VerifyFileInfo must have set it first.
        /// </summary>
        public CTClient(VSCFileInfo vscodeFileInfo)
        {
            boxSelClient = boxSelDest.off;
            vscFileInfo = vscodeFileInfo;
            SetFileInfo(true);
        }

        /// <summary>
        /// True only while the shared socket exists and reports Connected from its last operation.
        /// </summary>
        public bool IsConnected()
        {
            bool bConn = false;
            if (client != null && client.Connected)
                bConn = true;
            return bConn;
        }


        /// <summary>
        /// Setting receiveMsgDone releases a StartClient that is waiting for the handshake reply.
        /// Shutdown ends both directions before Close, errors while releasing are ignored, and a
        /// socket that never connected is just closed.
        /// </summary>
        public void StopClient()
        {
            bExiting = true;
            receiveMsgDone.Set();
            // Release the socket.
            if (client != null && client.Connected)
            {
                try
                {
                    client.Shutdown(SocketShutdown.Both);
                    client.Close();
                }
                catch { }
            }
            else if (client != null)
                client.Close();
        }

        /// <summary>
        /// Blocks the caller through each handshake stage and ends by raising exactly one event,
        /// connected or connectFail; a connect error or a timeout of up to 5 s on each of the send
        /// and reply waits yields connectFail.
        /// </summary>
        public void StartClient()
        {
            CtClientArgs e = new CtClientArgs();

            // Connect to the Calc Tool Server
            if (!ReadPortNumber())
            {
                MessageBox.Show("  Could not read .calctool port number file.\n\n  Calc Helper launch will be aborted.", "Calc Tool Server Connection Error:", MessageBoxButtons.OK, MessageBoxIcon.Error);

                e.eventType = ctEvent.connectFail;
            }
            else
            {
                try
                {
                    // Connect to a remote device.
                    IPAddress ipAddress = IPAddress.Loopback;
                    // Loopback only; a port outside 0–65535 makes this constructor throw, which
                    // lands in the catch below.
                    IPEndPoint remoteEP = new IPEndPoint(ipAddress, port);
                    // Create a TCP/IP socket.
                    client = new Socket(ipAddress.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                    client.BeginConnect(remoteEP, new AsyncCallback(ConnectCallback), client);
                    // Waits with no timeout, which relies on ConnectCallback setting connectDone
                    // on both of its paths.
                    connectDone.WaitOne();
                    if (connException)
                        e.eventType = ctEvent.connectFail;
                    else
                    {
                        // The "Connect" message opens the handshake; SendCallback signals
                        // sendMsgDone once the bytes are handed off.
                        SendConnectMsg();
                        if (sendMsgDone.WaitOne(5000))
                        {
                            // Cleared here because StopClient or an earlier handshake may have
                            // left it set, which would end the next wait at once.
                            receiveMsgDone.Reset();
                            // Arms the receive chain, whose ConnectAck from a VSC Id sets
                            // receiveMsgDone.
                            ReceiveAsync(client);
                            if (receiveMsgDone.WaitOne(5000))
                            {
                                e.eventType = ctEvent.connected;
                            }
                            else
                            {
                                MessageBox.Show("  Timed out connecting to Calc Tool Server.\n\n  Calc Helper launch will be aborted.", "Calc Tool Server Connection Error:", MessageBoxButtons.OK, MessageBoxIcon.Error);

                                e.eventType = ctEvent.connectFail;
                            }
                        }
                        else
                        {
                            MessageBox.Show("  Timed out connecting to Calc Tool Server.\n\n  Calc Helper launch will be aborted.", "Calc Tool Server Connection Error:", MessageBoxButtons.OK, MessageBoxIcon.Error);

                            e.eventType = ctEvent.connectFail;
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Calc Tool Server Connection Error:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.eventType = ctEvent.connectFail;
                }
            }

            // Raised after every branch, so subscribers always learn the outcome.
            OnCtClientEvent(e);
        }

        /// <summary>
        /// Finds the editor window by exact title text. For example, workFolder "C:\jobs\site" and
        /// workFile "abcd1234.js" give "abcd1234.js - site - Visual Studio Code", and the first
        /// match is brought forward.
        /// </summary>
        public void SetVscodeFocus()
        {
            // VSCode find title "<filename> - <foldername> - Visual Studio Code"
            string vscFolderName = workFolder.Substring(workFolder.LastIndexOf('\\') + 1);
            string vscTitle;

            vscTitle = string.Format("{0} - {1} - Visual Studio Code", workFile, vscFolderName);
            try
            {
                IEnumerable<IntPtr> ptrList = WinUtils.FindWindowsWithText(vscTitle);
                if (ptrList.Count() > 0)
                    WinUtils.SetForegroundWindow(ptrList.ElementAt(0));
                else
                    MessageBox.Show(string.Format("  Could not set Visual Studio Code Focus for:\n\n  {0}\n\n  You will need to manually mouse click the\n  Visual Studio Code window to give it focus.", vscTitle), "SetVscodeFocus() Error:"
            , MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "CTClient-SetVscodeFocus():", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Maps the destination to "CHBoxSelOffCBC" or "CHBoxSelOffDFR"; document and off send
        /// nothing.
        /// </summary>
        public void BoxSelOff(boxSelDest boxSelDest)
        {
            if (client != null && client.Connected)
            {
                bool bOk = true;
                CTMessage msg = new CTMessage();
                switch (boxSelDest)
                {
                    case CTNet.boxSelDest.chkBoxCtrl:
                        msg.Command = "CHBoxSelOffCBC";
                        break;
                    case CTNet.boxSelDest.dfRetriever:
                        msg.Command = "CHBoxSelOffDFR";
                        break;
                    default:
                        bOk = false;
                        break;
                }
                if (bOk)
                    SendAsync(msg);
            }
        }

        /// <summary>
        /// Routes a box selection by boxSelClient; the two tool modes carry it in Data with
        /// vscFile. Document mode puts it on the clipboard, focuses the editor and still sends
        /// "BoxSelDOC" without data.
        /// </summary>
        public void SendBoxSelections(string boxSel)
        {
            if (client != null && client.Connected)
            {
                CTMessage msg = new CTMessage();
                switch (this.boxSelClient)
                {
                    case boxSelDest.chkBoxCtrl:
                        msg.Command = "BoxSelCBC";
                        msg.FileName = vscFile;
                        msg.Data = boxSel;
                        break;
                    case boxSelDest.dfRetriever:
                        msg.Command = "BoxSelDFR";
                        msg.FileName = vscFile;
                        msg.Data = boxSel;
                        break;
                    case boxSelDest.document:
                        msg.Command = "BoxSelDOC";
                        Clipboard.SetText(boxSel, TextDataFormat.Text);
                        SetVscodeFocus();
                        break;
                }

                SendAsync(msg);
            }
        }

        /// <summary>
        /// Only "{", "(" and "[" are accepted; wrapping each in braces makes SendKeys type it
        /// literally instead of treating it as a special character. Focus comes first so the
        /// keystroke lands in the editor.
        /// </summary>
        public void SendGroupingKey(string grpKey)
        {
            bool bValidGrpKey = true;
            string sendKey = "";
            switch (grpKey)
            {
                case @"{":
                    sendKey = @"{{}";
                    break;
                case @"(":
                    sendKey = @"{(}";
                    break;
                case @"[":
                    sendKey = @"{[}";
                    break;
                default:
                    bValidGrpKey = false;
                    break;
            }
            if (bValidGrpKey)
            {
                SetVscodeFocus();
                SendKeys.Send(sendKey);
            }
        }

        /// <summary>
        /// The code text travels through the clipboard, not the message; "ToFirstLine" is sent only
        /// with the close-find command when scrollFirstLine is true.
        /// </summary>
        public void GotoCode(bool closeFindWidget, bool scrollFirstLine, string codeStr)
        {
            if (client != null && client.Connected)
            {
                CTMessage msg = new CTMessage();
                if (closeFindWidget)
                {
                    msg.Command = "GotoCodeCloseFind";
                    msg.Data = scrollFirstLine ? "ToFirstLine" : "";
                }
                else
                {
                    msg.Command = "GotoCode";
                }
                Clipboard.SetText(codeStr, TextDataFormat.Text);
                SetVscodeFocus();
                SendAsync(msg);
            }
        }
        #endregion

        #region ----- SOCKET CONNECTION FUNCTIONS -----


        /// <summary>
        /// First message of the handshake; the server answers with "ConnectAck".
        /// </summary>
        public void SendConnectMsg()
        {
            CTMessage msg = new CTMessage();
            msg.Command = "Connect";
            SendAsync(msg);
        }

        /// <summary>
        /// Only "BoxAddDelAck" produces a message; any other msgType is dropped silently.
        /// </summary>
        public void SendMessage(string msgType)
        {
            switch (msgType)
            {
                case "BoxAddDelAck":
                    CTMessage msg = new CTMessage();
                    msg.Command = "BoxAddDelAck";
                    SendAsync(msg);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Does nothing when the socket is absent or disconnected, and stamps Id on the caller's
        /// message object before serializing it.
        /// </summary>
        public void SendAsync(CTMessage msg)
        {
            if (client != null && client.Connected)
            {
                msg.Id = "CH";  // The other side checks for this, throws it out if not present.
                string jsonString = JsonConvert.SerializeObject(msg);
                // UTF-8 keeps non-ASCII characters in file names and data; the length prefix counts
                // bytes, not characters.
                byte[] bMsg = Encoding.UTF8.GetBytes(jsonString);
                // Frame is a 4-byte length prefix in machine byte order (little-endian on Windows)
                // followed by the UTF-8 JSON body; a 120-byte body is sent as 124 bytes.
                byte[] lenBytes = BitConverter.GetBytes(bMsg.Length);
                byte[] toSend = new byte[bMsg.Length + lenBytes.Length];
                lenBytes.CopyTo(toSend, 0);
                bMsg.CopyTo(toSend, lenBytes.Length);
                // Does not wait for completion; SendCallback finishes the send and signals
                // sendMsgDone.
                client.BeginSend(toSend, 0, toSend.Length, 0, new AsyncCallback(SendCallback), client);
            }
        }
        #endregion

        #region ----- ASYNC SEND CALLBACK FUNCTIONS -----

        /// <summary>
        /// Shadows the static socket with the one passed as state. On failure the exception is only
        /// written to the console and sendMsgDone stays unset, so StartClient's 5 s wait runs out.
        /// </summary>
        public void SendCallback(IAsyncResult ar)
        {
            try
            {
                // Complete sending the data to the server.
                Socket client = (Socket)ar.AsyncState;
                int bytesSent = client.EndSend(ar);
                Console.WriteLine("Sent {0} bytes to server.", bytesSent);
                sendMsgDone.Set();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }
        #endregion

        #region ----- ASYNC RECEIVE FUNCTIONS -----
        /// <summary>
        /// Reads the whole port file; int.TryParse allows surrounding whitespace, so "51234\n"
        /// gives 51234, while empty or non-numeric text returns false. A missing or unreadable file
        /// shows its exception and returns false.
        /// </summary>
        public bool ReadPortNumber()
        {
            bool bReadPortOk = false;
            try
            {
                string portTxt = File.ReadAllText(portFile, Encoding.UTF8);
                bReadPortOk = int.TryParse(portTxt, out port);
            }
            catch (Exception ex)
            {
                bReadPortOk = false;
                MessageBox.Show(ex.ToString(), "CTClient-ReadPortNumber():", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return bReadPortOk;
        }

        /// <summary>
        /// Signals connectDone on both paths so the untimed wait in StartClient always returns; on
        /// failure, connException tells StartClient not to continue.
        /// </summary>
        public void ConnectCallback(IAsyncResult ar)
        {
            try
            {

                // Retrieve the socket from the state object.
                Socket client = (Socket)ar.AsyncState;
                // Complete the connection.
                client.EndConnect(ar);
                connectDone.Set();
            }
            catch (Exception ex)
            {
                connException = true;
                MessageBox.Show(ex.ToString(), "CTClient-ConnectCallback() - Calc Helper Launch Will Be Aborted:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                connectDone.Set();
            }
        }

        /// <summary>
        /// Starts reading one frame with a fresh InitStateObject, so each message gets its own
        /// 4-byte prefix buffer; an exception from BeginReceive is swallowed and no read is armed.
        /// </summary>
        public void ReceiveAsync(Socket skt)
        {
            if (skt != null && skt.Connected == true)
            {
                InitStateObject state = new InitStateObject();
                state.workSocket = skt;
                try
                {
                    skt.BeginReceive(state.LenBuffer, 0, state.LenBuffer.Length, 0, new AsyncCallback(InitAsyncReadCallback), state);
                }
                catch
                {
                    // may have lost the connection...
                }
            }
        }

        /// <summary>
        /// Decodes the length prefix in machine byte order, matching BitConverter in SendAsync;
        /// bytes 78 00 00 00 give 120. A read of fewer than 4 bytes or a negative length throws
        /// into the empty catch, so no further receive is armed.
        /// </summary>
        public void InitAsyncReadCallback(IAsyncResult ar)
        {
            try
            {
                InitStateObject state = ar.AsyncState as InitStateObject;
                Socket socket = state.workSocket;
                int bytesRead = socket.EndReceive(ar);
                if (bytesRead != state.LenBuffer.Length)
                    throw new Exception();
                int msgLen = BitConverter.ToInt32(state.LenBuffer, 0);
                if (msgLen < 0)
                    throw new Exception();
                StateObject newState = new StateObject(msgLen);
                newState.workSocket = socket;
                newState.toReceive = msgLen;
                // Hands the body read to AsyncReadCallback with a StateObject sized for this
                // message.
                socket.BeginReceive(newState.buffer, 0, newState.buffer.Length, 0, new AsyncCallback(AsyncReadCallback), newState);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Collects the body in chunks until toReceive reaches zero. For a 20000-byte body the
        /// buffer is 8192, and each later read asks for at most Math.Min(8192, remaining), so a
        /// read never reaches into the next frame's prefix.
        /// </summary>
        public void AsyncReadCallback(IAsyncResult ar)
        {
            StateObject state = ar.AsyncState as StateObject;
            Socket socket = state.workSocket;
            try
            {
                int bytesRead = socket.EndReceive(ar);
                // Zero bytes means the peer closed the connection; nothing is re-armed, so
                // receiving stops.
                if (bytesRead > 0)
                {
                    state.BufStream.Write(state.buffer, 0, bytesRead);
                    state.toReceive -= bytesRead;
                    if (state.toReceive <= 0)
                    {
                        state.BufStream.Position = 0;
                        string ret = Encoding.UTF8.GetString(state.BufStream.ToArray());
                        state.BufStream.Close();
                        state.message = JsonConvert.DeserializeObject<CTMessage>(ret);
                        // The message is processed before the next receive is armed, so messages
                        // are handled one at a time, in arrival order.
                        ProcessMessage(socket, state.message);

                        ReceiveAsync(socket);
                    }
                    else
                    {
                        Array.Clear(state.buffer, 0, state.buffer.Length);
                        socket.BeginReceive(state.buffer, 0, Math.Min(state.buffer.Length, state.toReceive), 0, new AsyncCallback(AsyncReadCallback), state);
                    }
                }
            }
            catch
            {
                // A body that is not a message is dropped and the next one is read. On a socket
                // that was stopped or reset ReceiveAsync arms nothing, so the chain ends there.
                ReceiveAsync(socket);
            }
        }

        #endregion

        #region ----- ASYNC RECEIVE DATA PROCESSING -----

        /// <summary>
        /// Dispatches on Command; unknown commands are ignored. File names are normalized the way
        /// vscFile is, and lock and unlock events are raised only when vscodeLock actually changes,
        /// so repeated mismatches produce a single docLock.
        /// </summary>
        public void ProcessMessage(Socket client, CTMessage message)
        {
            string msgFileName = "";
            CtClientArgs e;
            switch (message.Command)
            {
                // Only an Id starting with "VSC" completes the handshake that StartClient is
                // waiting on.
                case "ConnectAck":
                    {
                        if (message.Id.StartsWith("VSC"))
                        {
                            receiveMsgDone.Set();
                            bConnected = true;
                        }
                    }
                    break;
                // Box sets are accepted only in chkBoxCtrl mode and for vscFile; any other case
                // raises cbcBoxSetsFileNack with an explanation, and nothing is sent back to the
                // server.
                case "CBCBoxSets":
                    e = new CtClientArgs();
                    msgFileName = Path.GetFullPath(message.FileName).ToLower();
                    if (boxSelClient == boxSelDest.chkBoxCtrl)
                    {
                        if (msgFileName == vscFile)
                        {
                            e.eventType = ctEvent.cbcBoxSets;
                            e.eventMsg = message.Data;
                        }
                        else
                        {
                            e.eventType = ctEvent.cbcBoxSetsFileNack;
                            e.eventMsg = string.Format("Checkbox Control Checkbox Sets Error:\n\nCheckbox Control just sent the current Checkbox Set list contents for a different file.\n\nThe file being displayed in Calc Helper:\n\n{0}\n\nIs not the same file that Checkbox Control is linked to:\n\n{1}\n\nCalc Helper will ignore the box sets.", vscFile, msgFileName);
                        }
                    }
                    else
                    {
                        e.eventType = ctEvent.cbcBoxSetsFileNack;
                        e.eventMsg = "Checkbox Control Checkbox Sets Error:\n\nCheckbox Control just sent the current Checkbox Set list contents to Calc Helper but Calc Helper's 'Box Selection Mode' is not 'Checkbox Control Tool'.\n\nCalc Helper will ignore the box sets.";
                    }
                    OnCtClientEvent(e);
                    break;
                case "CBCBoxUnSel":
                    e = new CtClientArgs();
                    e.eventType = ctEvent.cbcBoxUnSel;
                    e.eventMsg = message.Data;
                    OnCtClientEvent(e);
                    break;
                // Replies with an Ack when the file matches and a FileNack carrying vscFile when
                // it does not; cbcBoxSelReq is raised only if the mode is not already chkBoxCtrl,
                // so a repeat request just gets an Ack.
                case "CBCBoxSel":
                    {
                        CTMessage msg = new CTMessage();
                        if (Path.GetFullPath(message.FileName).ToLower() == vscFile)
                        {
                            msg.Command = "CBCBoxSelAck";
                            if (boxSelClient != boxSelDest.chkBoxCtrl)
                            {
                                e = new CtClientArgs();
                                e.eventType = ctEvent.cbcBoxSelReq;
                                OnCtClientEvent(e);
                            }
                        }
                        else
                        {
                            msg.Command = "CBCBoxSelFileNack";
                            msg.FileName = vscFile;
                        }
                        SendAsync(msg);
                    }
                    break;
                // Same pattern as CBCBoxSel, for the dfRetriever destination.
                case "DFRBoxSel":
                    {
                        CTMessage msg = new CTMessage();
                        if (Path.GetFullPath(message.FileName).ToLower() == vscFile)
                        {
                            msg.Command = "DFRBoxSelAck";
                            if (boxSelClient != boxSelDest.dfRetriever)
                            {
                                e = new CtClientArgs();
                                e.eventType = ctEvent.dfrBoxSelReq;
                                OnCtClientEvent(e);
                            }
                        }
                        else
                        {
                            msg.Command = "DFRBoxSelFileNack";
                            msg.FileName = vscFile;
                        }
                        SendAsync(msg);
                    }
                    break;
                // Turning off a tool's box selection, or that tool disconnecting, matters only
                // while the tool is the current destination; each case raises boxSelOff.
                case "CBCBoxSelOff":
                    {
                        if (boxSelClient == boxSelDest.chkBoxCtrl)
                        {
                            e = new CtClientArgs();
                            e.eventType = ctEvent.boxSelOff;
                            OnCtClientEvent(e);
                        }
                    }
                    break;
                case "DFRBoxSelOff":
                    {
                        if (boxSelClient == boxSelDest.dfRetriever)
                        {
                            e = new CtClientArgs();
                            e.eventType = ctEvent.boxSelOff;
                            OnCtClientEvent(e);
                        }
                    }
                    break;
                case "Disconnect-CBC":
                    {
                        if (boxSelClient == boxSelDest.chkBoxCtrl)
                        {
                            e = new CtClientArgs();
                            e.eventType = ctEvent.boxSelOff;
                            OnCtClientEvent(e);
                        }
                    }
                    break;
                case "Disconnect-DFR":
                    {
                        if (boxSelClient == boxSelDest.dfRetriever)
                        {
                            e = new CtClientArgs();
                            e.eventType = ctEvent.boxSelOff;
                            OnCtClientEvent(e);
                        }
                    }
                    break;
                // Opening vscFile lifts an existing lock; opening any other file locks once and
                // reports both paths.
                case "OpenDoc":
                    msgFileName = Path.GetFullPath(message.FileName).ToLower();
                    if (msgFileName == vscFile)
                    {
                        if (vscodeLock)
                        {
                            vscodeLock = false;
                            e = new CtClientArgs();
                            e.eventType = ctEvent.docUnLock;
                            OnCtClientEvent(e);
                        }
                    }
                    else if (vscodeLock == false)
                    {
                        vscodeLock = true;
                        e = new CtClientArgs();
                        e.eventType = ctEvent.docLock;
                        e.eventMsg = string.Format("Editor opened a different file:\n\nThe file being displayed in Calc Helper:\n\n{0}\n\nIs no longer the active file in Visual Studio Code:\n\n{1}\n\nCalc Helper is suspending interaction with Visual Studio Code.", vscFile, msgFileName);
                        OnCtClientEvent(e);
                    }
                    break;
                // Only closing vscFile locks; closing other files is ignored.
                case "CloseDoc":
                    if (Path.GetFullPath(message.FileName).ToLower() == vscFile)
                    {
                        if (vscodeLock == false)
                        {
                            vscodeLock = true;
                            e = new CtClientArgs();
                            e.eventType = ctEvent.docLock;
                            e.eventMsg = string.Format("Calc Helper File Closed in Vscode:\n\nThe file being displayed in Calc Helper:\n\n{0}\n\nHas just been closed in Visual Studio Code.\n\nCalc Helper is suspending interaction with Visual Studio Code.", vscFile);
                            OnCtClientEvent(e);
                        }
                    }
                    break;
                // Handled exactly like OpenDoc, with wording for an editor switch.
                case "ActiveTextEditorDelta":
                    msgFileName = Path.GetFullPath(message.FileName).ToLower();
                    if (msgFileName == vscFile)
                    {
                        if (vscodeLock)
                        {
                            vscodeLock = false;
                            e = new CtClientArgs();
                            e.eventType = ctEvent.docUnLock;
                            OnCtClientEvent(e);
                        }
                    }
                    else if (vscodeLock == false)
                    {
                        vscodeLock = true;
                        e = new CtClientArgs();
                        e.eventType = ctEvent.docLock;
                        e.eventMsg = string.Format("Editor switched to a different file:\n\nThe file being displayed in Calc Helper:\n\n{0}\n\nIs no longer the active file in Visual Studio Code:\n\n{1}\n\nCalc Helper is suspending interaction with Visual Studio Code.", vscFile, msgFileName);
                        OnCtClientEvent(e);
                    }
                    break;
                // Raises shutdown only for a VSC-prefixed Id.
                case "Disconnecting":
                    if (message.Id.StartsWith("VSC"))
                    {
                        e = new CtClientArgs();
                        e.eventType = ctEvent.shutdown;
                        OnCtClientEvent(e);
                    }
                    break;
                // A save of vscFile raises saveDoc, or saveUnlockDoc if it also clears the lock; a
                // save of another file locks once, and its message lists the saved file first.
                case "SaveDoc":
                    msgFileName = Path.GetFullPath(message.FileName).ToLower();
                    if (msgFileName == vscFile)
                    {
                        e = new CtClientArgs();
                        if (vscodeLock)
                        {
                            vscodeLock = false;
                            e.eventType = ctEvent.saveUnlockDoc;
                        }
                        else
                            e.eventType = ctEvent.saveDoc;
                        OnCtClientEvent(e);
                    }
                    else
                    {
                        if (vscodeLock == false)
                        {
                            vscodeLock = true;
                            e = new CtClientArgs();
                            e.eventMsg = string.Format("Mismatching Files:\n\nText Document Saved In Visual Studio Code:\n\n{0}\n\nDoes not match Calc Helper file:\n\n{1}\n\nCalc Helper is suspending interaction with Visual Studio Code.", msgFileName, vscFile);
                            e.eventType = ctEvent.docLock;
                            OnCtClientEvent(e);
                        }
                    }
                    break;
            }
        }

        #endregion

        #region ----- SET VSC FILE FUNTION

        // SetFileInfo(bool)
        private void SetFileInfo(bool doPortFile)
    {
        // Writes the shared static paths, so a later CTClient overwrites them for all instances;
        // the port file is copied only when doPortFile is true, and the constructor always passes
        // true.
        vscFile = Path.GetFullPath(vscFileInfo.fileTmp).ToLower();

        vscFileNameNoExt = vscFileInfo.fileNameNoExtTmp;
        workFolder = vscFileInfo.workFolderTmp;
        workFile = vscFileInfo.workFileTmp;
        zipFile = vscFileInfo.zipFileTmp;

        if (doPortFile == true)
            portFile = vscFileInfo.portFileTmp;

    }
    #endregion
    }


 #region ----- CLASS VSCFileInfo -----

    /// <summary>
    /// Holds the values of the last VerifyFileInfo run, which the CTClient constructor then copies.
    /// </summary>
    public class VSCFileInfo
    {
        public string fileTmp;
        public string fileNameNoExtTmp;
        public string workFolderTmp;
        public string workFileTmp;
        public string zipFileTmp;
        public string portFileTmp;

        public verifyFile verifyResult;

        // VerifyFileInfo(string, bool)
        public void VerifyFileInfo(string vscItemPath, bool doPort)
        {
            // Starts as fileOk; the first failing check sets verifyResult and skips later checks,
            // so fields past that point keep earlier values.
            verifyResult = verifyFile.fileOk;
            try
            {
                if (string.IsNullOrEmpty(vscItemPath))
                {
                    verifyResult = verifyFile.nullEmptyPath;
                }
                else
                {
                    fileTmp = vscItemPath;
                    workFileTmp = Path.GetFileName(vscItemPath);
                    if (string.IsNullOrEmpty(workFileTmp))
                    {
                        verifyResult = verifyFile.nullEmptyFileName;
                    }
                    else
                    {
                        // Requires four letters, four digits and ".js", case-insensitive through
                        // ToLower: "ABCD1234.js" passes, while "abc1234.js" and "abcd1234.json"
                        // fail.
                        if (Regex.IsMatch(workFileTmp.ToLower(), @"^[a-z]{4}\d{4}\.js$"))
                        {
                            workFolderTmp = GetFolder(vscItemPath);
                            if (workFolderTmp != null)
                            {
                                if (doPort == true)
                                {
                                    // Checked only when doPort is true; otherwise portFileTmp
                                    // keeps its previous value.
                                    portFileTmp = Path.Combine(workFolderTmp, @".calctools");
                                    if (!File.Exists(portFileTmp))
                                    {
                                        verifyResult = verifyFile.noPortFile;
                                        return;
                                    }
                                }
                                // "abcd1234.js" becomes "ABCD1234" and then "ABCD1234.zip",
                                // searched first in the work folder and then in
                                // CalcHelper.Form1.pdfCurDir. If neither has it, zipFileTmp keeps
                                // the second path and the result is noZipFile.
                                fileNameNoExtTmp = Path.GetFileNameWithoutExtension(workFileTmp).ToUpper();
                                string zipFileName = fileNameNoExtTmp + ".zip";
                                zipFileTmp = Path.Combine(workFolderTmp, zipFileName);
                                if (!File.Exists(zipFileTmp))
                                {
                                    zipFileTmp = Path.Combine(CalcHelper.Form1.pdfCurDir, zipFileName);
                                    if (!File.Exists(zipFileTmp))
                                        verifyResult = verifyFile.noZipFile;
                                }
                            }
                            else
                            {
                                verifyResult = verifyFile.nullWorkFolder;
                            }
                        }
                        else
                        {
                            verifyResult = verifyFile.notDocFile;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                verifyResult = verifyFile.exception;
                MessageBox.Show(ex.ToString(), "CTClient-VerifyFileInfo():", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // GetFolder(string)
        public string GetFolder(string vscItemPath)
        {
            string vscFolder = null;
            vscFolder = System.IO.Path.GetDirectoryName(vscItemPath);
            if (vscFolder == null)
            {
                vscFolder = System.IO.Path.GetPathRoot(vscItemPath);
            }
            return vscFolder;
        }

    }

    #endregion

    #region ----- SOCKET CONNECTION CLASSSES -----

    // State object for receiving data from the device.
    public class StateObject
    {
        // Client socket.
        public Socket workSocket = null;
        // Receive buffer.
        public byte[] buffer;
        /// <summary>
        /// Bytes still expected for the current body; reaching zero or below ends the read.
        /// </summary>
        public int toReceive;
        /// <summary>
        /// Accumulates the chunks in arrival order until the body is complete.
        /// </summary>
        public MemoryStream BufStream;
        public CTMessage message;

        /// <summary>
        /// Caps the size of a single read, not the message length.
        /// </summary>
        private const int BufferSize = 8192;

        /// <summary>
        /// Sizes the buffer to the body when it is small: 120 gives a 120-byte buffer, and 20000
        /// gives 8192.
        /// </summary>
        public StateObject(int toRec)
        {
            toReceive = toRec;
            BufStream = new MemoryStream();
            buffer = new byte[Math.Min(toRec, BufferSize)];
        }
    }

    /// <summary>
    /// One per incoming frame; LenBuffer receives the 4-byte length prefix.
    /// </summary>
    public class InitStateObject
    {
        // Client socket.
        public Socket workSocket = null;
        // Receive buffer.
        public byte[] LenBuffer = new byte[4];
    }

    /// <summary>
    /// Serialized by Json.NET, which also writes the public field hWnd; Json.NET runs this
    /// constructor before populating, so properties missing from received JSON keep these
    /// empty-string defaults.
    /// </summary>
    public class CTMessage
    {
        // ID = CH for CalcHelper, VSC prefix for the Visual Studio Code side
        public string Id { get; set; }

        // Command = Connect, ConnectAck, Disconnecting, BoxSelCBC, BoxSelDFR, ...
        public string Command { get; set; }

        // Data = packet of relevant information to the command
        public int hWnd;
        public string FileName { get; set; }
        public string Status { get; set; }
        public string Data { get; set; }
        public CTMessage()
        {
            Id = "";
            Command = "";
            FileName = "";
            Status = "";
            Data = "";
            hWnd = 0;
        }
    }


    #endregion
}
