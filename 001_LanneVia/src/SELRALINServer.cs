/*
 * Keeps a TCP session with the update and database server and turns its replies into events.
 * Connect runs ConnectAndHandshake on a new thread, which opens the socket, starts ReceiveMessage
 * on its own thread, sends the version and update-path requests, and waits until ParseData has
 * stored both answers before raising ServerConnected. Every message starts with a fixed 64-byte
 * header, with the command in byte 0 and lengths mostly in bytes 2 and 3; some messages carry a
 * payload that is written or read on the same stream right after the header. Any connect or read
 * failure calls DetectedDisconnect, which sets MustClose so the 10-second timer closes the socket
 * and connects again. DoUpdate downloads and starts the installer from the path the server sent.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Net.Sockets;
using System.IO;
using System.Threading;
using CalroDex;
using System.Windows.Forms;

namespace LanneVia
{
    public class SELRALINServer
    {
        /// <summary>
        /// Raised on the connect thread once the handshake is done, so handlers run off the UI
        /// thread.
        /// </summary>
        public event E_ServerConnected ServerConnected;
        public event E_ServerDisconnected ServerDisconnected;
        /// <summary>
        /// Raised on the read thread with the device byte and the decoded payload of a database
        /// reply.
        /// </summary>
        public event E_ServerDBReceived ServerDBReceived;
        public event E_ServerMyPublisherReceived ServerMyPublisherReceived;

        /// <summary>
        /// Target of the DoUpdate download; it is replaced on each update and then started.
        /// </summary>
        string InstallFileName = Application.StartupPath + "\\LanneViaSetup.exe";

        /// <summary>
        /// Set by DetectedDisconnect and cleared only after a finished handshake; while it is true,
        /// every timer tick closes the socket and reconnects.
        /// </summary>
        bool MustClose;
        /// <summary>
        /// A Windows Forms timer raises Tick through the message loop of the thread that creates
        /// this object, so that thread has to pump messages for reconnects to happen.
        /// </summary>
        System.Windows.Forms.Timer tmr10Sec = new System.Windows.Forms.Timer();
        TcpClient client;
        NetworkStream stream;
        BinaryReader reader;
        BinaryWriter writer;
        Thread readThread;

        Version LastVersion = new Version(0, 0, 0, 0);
        /// <summary>
        /// Empty until the server's update-path reply arrives.
        /// </summary>
        string UpdatePath = "";

        public SELRALINServer()
        {
            // The timer starts at once but acts only after MustClose is set, so the first
            // connection still needs a call to Connect.
            tmr10Sec.Interval = 10000;
            tmr10Sec.Tick += tmr10Sec_Tick;
            tmr10Sec.Start();
        }
        /// <summary>
        /// Called from the read thread, the connect thread or the catch in ConnectAndHandshake; the
        /// event passes null, and handlers run on whichever thread called.
        /// </summary>
        public void DetectedDisconnect()
        {
            MustClose = true;
            if (null != ServerDisconnected)
                ServerDisconnected(null);
        }

        void tmr10Sec_Tick(object sender, EventArgs e)
        {
            try
            {
                if (MustClose)
                {
                    // SocketClose sets client to null, and ConnectAndHandshake needs that before
                    // it opens a new connection.
                    SocketClose();
                    Connect();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Runs on the finalizer thread; errors are ignored because nothing there could handle
        /// them.
        /// </summary>
        ~SELRALINServer()
        {
            try
            {
                SocketClose();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Returns at once; the result is reported only through ServerConnected or
        /// ServerDisconnected.
        /// </summary>
        public void Connect()
        {
            Thread thread = new Thread(new ThreadStart(TryConnect));
            thread.Start();
        }
        /// <summary>
        /// TcpClient.Connected reflects the last socket operation, so a dropped connection can
        /// still read true until a read or write fails.
        /// </summary>
        public bool IsConnected
        {
            get
            {
                try
                {
                    if (client == null)
                        return false;
                    return client.Connected;
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Does nothing while a client exists, so a reconnect has to go through SocketClose first.
        /// </summary>
        protected virtual void ConnectAndHandshake()
        {
            try
            {

                if (client == null)
                {
                    // client is set before Connect, so a failed Connect leaves it non-null; the
                    // timer's SocketClose clears it before the next attempt.
                    client = new TcpClient();
                    client.Connect(SELRALINEnvironment.SERVER_ADDRESS, 5756);
                    stream = client.GetStream();
                    reader = new BinaryReader(stream);
                    writer = new BinaryWriter(stream);
                    // The read thread has to be running before the requests go out, because the
                    // loop below waits for ParseData to store the replies.
                    readThread = new Thread(new ThreadStart(ReceiveMessage));
                    readThread.Start();
                    RequestLanneViaVersion();
                    RequestLanneViaVersion();
                    RequestLanneViaUpdatepath();
                    // Polls every 100 ms and leaves only when both LastVersion and UpdatePath are
                    // set, the read thread has ended, or the IsAlive check throws.
                    do
                    {
                        Thread.Sleep(100);
                        try
                        {
                            // A read thread that died in the handshake has reported the
                            // disconnect already: no Connected, so the timer connects again.
                            if (readThread.IsAlive == false)
                            {
                                return;
                            }
                        }
                        catch
                        {
                            break;
                        }

                    }
                    while (LastVersion == new Version(0, 0, 0, 0) || string.IsNullOrEmpty(UpdatePath));
                    if (null != ServerConnected)
                        ServerConnected(null);
                    // Because MustClose is cleared only here, the timer keeps reconnecting until a
                    // handshake completes.
                    MustClose = false;
                }
            }
            catch (Exception e)
            {
                // Reached when resolving, connecting or setting up the streams throws; the timer
                // tries again on a later tick.
                DetectedDisconnect();
                LanneViaUtils.TraceString("## 서버가 작동하지 않는것 같습니다" + e.Message);
            }
        }
        private void TryConnect()
        {
            try
            {
                ConnectAndHandshake();
            }
            catch
            {
                MustClose = true;
                DetectedDisconnect();
            }
        }
        /// <summary>
        /// Runs on its own thread and reads one 64-byte header at a time. ParseData reads any
        /// payload from the same reader on this thread, so the next read starts at the next header.
        /// </summary>
        private void ReceiveMessage()
        {
            try
            {
                while (true)
                {
                    // ReadBytes returns fewer than 64 bytes only at the end of the stream, and an
                    // empty array once the server has closed it.
                    byte[] msg = reader.ReadBytes(64);

                    if (msg != null && msg.Length > 0)
                    {
                        ParseData(msg);
                    }
                    else
                        throw new EndOfStreamException(); // the server closed the connection
                }
            }
            catch
            {
                // Any exception ends the loop and the thread, including a read failing after
                // SocketClose has closed the reader.
                DetectedDisconnect();
            }
        }
        /// <summary>
        /// Dispatches one header by its command byte. The caller passes a non-empty array, since
        /// byte 0 is read before the try. Anything that fails inside, such as a malformed version
        /// string or a short read, is swallowed and the packet is dropped.
        /// </summary>
        public void ParseData(byte[] _data)
        {
            int length = 0;
            string strTemp;

            Commands cmd = ((Commands)_data[0]);
            try
            {
                // For most commands, byte 2 is the byte length of text that starts at offset 4.
                length = _data[SELRALINPacketIndex.Length];
                switch (cmd)
                {
                    case Commands.LanneViaVersion:
                        {
                            strTemp = Encoding.Unicode.GetString(_data, 4, length);
                            // Version(string) throws on malformed text; the catch then leaves
                            // LastVersion at zero, and the handshake keeps waiting.
                            LastVersion = new Version(strTemp);
                        }

                        break;
                    case Commands.LanneViaDBVersion:
                        {
                            strTemp = Encoding.UTF8.GetString(_data, 4, length);
                            Console.Write("Commands.LanneViaDBVersion:" + strTemp);
                        }
                        break;
                    case Commands.LanneViaDBVersion2:
                        {
                            strTemp = Encoding.UTF8.GetString(_data, 4, length);
                            Console.WriteLine("Commands.LanneViaDBVersion2:" + strTemp);

                        }
                        break;
                    case Commands.LanneViaUpdatePath:
                        {
                            UpdatePath = "";
                            // Here byte 3 is the high byte and byte 2 the low byte. A 300-byte
                            // path arrives as byte 2 = 44 and byte 3 = 1; 60 bytes are taken from
                            // the header and the remaining 240 are read from the stream.
                            length += _data[SELRALINPacketIndex.Length2] * 256;
                            if (length <= (64 - 4))
                            {
                                UpdatePath += Encoding.Unicode.GetString(_data, 4, length);
                            }
                            else
                            {
                                UpdatePath += Encoding.Unicode.GetString(_data, 4, (64 - 4));
                                length -= (64 - 4);

                                byte[] readByte;
                                readByte = reader.ReadBytes(length);
                                UpdatePath += Encoding.Unicode.GetString(readByte, 0, length);
                            }
                        }
                        break;
                    case Commands.LanneViaMyPublisher:
                        {
                            // The version text starts at offset 10 with its length in byte 2,
                            // while bytes 4 and 5 hold the publisher text length, high byte first.
                            Version _ver = new Version(Encoding.Unicode.GetString(_data, 10, length));
                            length = (_data[4] * 256) + _data[5];
                            string _pub="";
                            // With no publisher text, nothing more is read and the event is not
                            // raised.
                            if (length > 0)
                            {
                                byte[] readByte;
                                readByte = reader.ReadBytes(length);
                                _pub = Encoding.Unicode.GetString(readByte, 0, length); ;
                                if (ServerMyPublisherReceived != null)
                                {
                                    ServerMyPublisherReceived(_ver, _pub);
                                }
                            }
                            else
                            {
                                Console.WriteLine(" Commands.LanneViaMyPublisher 를 안 가져오겠다.");
                            }


                        }
                        break;
                    case Commands.LanneViaNewestDBRequest:
                    case Commands.LanneViaNewestDBRequest_0_6_9_2:
                        byte _type = _data[SELRALINPacketIndex.Device];
                        // The payload length is big-endian in bytes 2 and 3, so 600 bytes arrive
                        // as 2 and 88; byte 1 carries the device type to the handler.
                        length = (_data[SELRALINPacketIndex.Length] * 256) + _data[SELRALINPacketIndex.Length2];
                        string strText = GetString(length);
                        if (ServerDBReceived != null)
                        {
                            ServerDBReceived(_type, strText);
                        }
                        break;
                    case Commands.LanneViaSendComment:
                        Console.WriteLine("코멘트 응답을 받음");
                        break;
                    // These commands, and any code not listed, are consumed without action, and
                    // only their 64-byte header is read.
                    case Commands.LanneViaNewestDBResponse:
                    case Commands.LanneViaDBRequest:
                    case Commands.LanneViaExeCount:
                    case Commands.LanneViaNewestDBRequest_0_6_8:
                        break;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Reads a payload right after its header, on the calling thread. A zero or negative length
        /// reads nothing, a short read at the end of the stream yields a shorter string, and a read
        /// error gives an empty string.
        /// </summary>
        internal string GetString(int _length)
        {
            if (_length <= 0)
                return "";
            try
            {
                byte[] recv = reader.ReadBytes(_length);
                return Encoding.Unicode.GetString(recv, 0, recv.Length);
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Sends the running assembly version as UTF-8 text at offset 4, with its length in byte 2;
        /// ParseData stores the server's answer in LastVersion.
        /// </summary>
        private void RequestLanneViaVersion()
        {
            byte[] bytes = new byte[64];
            bytes[SELRALINPacketIndex.CMD] = Convert.ToByte(Commands.LanneViaVersion);
            byte[] value = Encoding.UTF8.GetBytes(LanneViaUtils.AssemblyVersion.ToString());
            // Convert.ToByte throws OverflowException above 255, and text longer than 60 bytes
            // does not fit the header, so the BlockCopy below would throw.
            bytes[SELRALINPacketIndex.Length] = Convert.ToByte(value.Length);

            Buffer.BlockCopy(value, 0, bytes, 4, value.Length);

            bytes[SELRALINPacketIndex.Length2] = 64;
            SendBytes(bytes);
        }
        /// <summary>
        /// Carries only the command byte and byte 3; ParseData stores the answer in UpdatePath.
        /// </summary>
        private void RequestLanneViaUpdatepath()
        {
            byte[] bytes = new byte[64];
            bytes[SELRALINPacketIndex.CMD] = Convert.ToByte(Commands.LanneViaUpdatePath);
            bytes[SELRALINPacketIndex.Length2] = 64;
            SendBytes(bytes);
        }

        /// <summary>
        /// An empty version is sent as 0.0. The text has to encode to at most 60 UTF-8 bytes, or
        /// the copy into the header throws to the caller.
        /// </summary>
        public void RequestMyPublisher(string strVer)
        {
            if (string.IsNullOrEmpty(strVer))
                strVer = "0.0";
            byte[] bytes = new byte[64];
            bytes[SELRALINPacketIndex.CMD] = Convert.ToByte(Commands.LanneViaMyPublisher);
            byte[] value = Encoding.UTF8.GetBytes(strVer);
            bytes[SELRALINPacketIndex.Length] = Convert.ToByte(value.Length);

            Buffer.BlockCopy(value, 0, bytes, 4, value.Length);

            SendBytes(bytes);
        }
        /// <summary>
        /// Unlike the other requests, the text starts at offset 5, which leaves 59 bytes. Byte 3
        /// carries the index, which must be between 0 and 255 or Convert.ToByte throws.
        /// </summary>
        public void RequestLanneViaDBVersion(int _index, string strVer)
        {
            byte[] bytes = new byte[64];
            bytes[SELRALINPacketIndex.CMD] = Convert.ToByte(Commands.LanneViaDBVersion2);
            byte[] value = Encoding.UTF8.GetBytes(strVer);
            bytes[SELRALINPacketIndex.Length] = Convert.ToByte(value.Length);
            bytes[SELRALINPacketIndex.Length2] = Convert.ToByte(_index);

            Buffer.BlockCopy(value, 0, bytes, 5, value.Length);

            SendBytes(bytes);
        }

        /// <summary>
        /// Sends the count as decimal text, so 1234 becomes the four UTF-8 bytes of "1234" with 4
        /// in byte 2.
        /// </summary>
        public void SendLanneViaEXECount(int _cnt)
        {

            byte[] bytes = new byte[64];
            bytes[SELRALINPacketIndex.CMD] = Convert.ToByte(Commands.LanneViaExeCount);
            byte[] value = Encoding.UTF8.GetBytes(_cnt.ToString());
            bytes[SELRALINPacketIndex.Length] = Convert.ToByte(value.Length);

            Buffer.BlockCopy(value, 0, bytes, 4, value.Length);

            SendBytes(bytes);

        }

        /// <summary>
        /// Sends a 64-byte header and then the comment as UTF-16 text: the ID, score, text, title
        /// and the marker r2, joined with a vertical bar. The byte length is split big-endian into
        /// bytes 2 and 3, so a 1000-byte text gives 3 and 232; at 65536 bytes or more,
        /// Convert.ToByte throws.
        /// </summary>
        public void SendComment(CommentToServerInfo _info, bool WantRes = true)
        {
            List<string> strList = new List<string>();
            strList.Add(_info.ID);
            strList.Add(_info.Score.ToString());
            strList.Add(_info.sText);
            strList.Add(_info.Title);
            strList.Add("r2");

            byte[] bytes = new byte[64];
            string strText = string.Join("|", strList.ToArray());
            byte[] textBytes = Encoding.Unicode.GetBytes(strText);

            bytes[SELRALINPacketIndex.CMD] = Convert.ToByte(Commands.LanneViaSendComment);
            bytes[SELRALINPacketIndex.Length] = Convert.ToByte(textBytes.Length / 256);
            bytes[SELRALINPacketIndex.Length2] = Convert.ToByte(textBytes.Length % 256);

            // Send flushes the header and reports failure as false, while SendBytes writes the
            // payload and drops failures; this method looks at neither result.
            Send(bytes, 0, bytes.Length);
            SendBytes(textBytes);

        }
        public bool IsNewVersionExist()
        {
            return IsNewVersionExist(LanneViaUtils.AssemblyVersion);
        }

        public bool IsNewVersionExist(Version verNow)
        {
            if (LastVersion == new Version(0, 0, 0, 0))
                return false;
            else if (LastVersion.CompareTo(verNow) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Downloads from UpdatePath into InstallFileName, waits one second and starts the file,
        /// returning true once it has been started. An empty path or a failed download shows a
        /// message and returns false, and an exception, for example from Process.Start, returns
        /// false with no message.
        /// </summary>
        public bool DoUpdate()
        {
            try
            {
                if (string.IsNullOrEmpty(UpdatePath) == false && DownloadFiles(UpdatePath, InstallFileName))
                {
                    System.Threading.Thread.Sleep(1000);
                    if (System.IO.File.Exists(InstallFileName))
                    {
                        System.Diagnostics.Process.Start(InstallFileName);
                        return true;
                    }
                }
                MessageBox.Show("일시적으로 또는 서버 문제로 업데이트를 실패하였습니다.", "업데이트 실패");

                return false;
            }
            catch
            {

                return false;
            }
        }

        /// <summary>
        /// Any failure, including a malformed URI, returns false; a successful download replaces an
        /// existing file of that name.
        /// </summary>
        public bool DownloadFiles(string _RemotePath, string _LocalName)
        {
            System.Net.WebClient wClient = new System.Net.WebClient();
            wClient.Headers.Add("user-agent", "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; .NET CLR 1.0.3705;)");
            try
            {
                wClient.DownloadFile(new Uri(_RemotePath), _LocalName);
                wClient.Dispose();

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Cuts _data to at most _size bytes, replacing the caller's array through ref, writes the
        /// resulting length into Bytes[_index] and returns it. _size has to stay at or below 255
        /// for Convert.ToByte.
        /// </summary>
        internal int MakeSendData(ref byte[] Bytes, int _index, ref byte[] _data, int _size)
        {
            if (_data.Length > _size)
                Array.Resize<byte>(ref _data, _size);
            Bytes[_index] = System.Convert.ToByte(_data.Length);
            return _data.Length;
        }

        /// <summary>
        /// Sends a 64-byte header that holds each field's byte length, then one payload with all
        /// fields back to back in the same order, so the receiver can split the payload using the
        /// header. Every field is UTF-16 cut to 255 bytes, except the detail text, which may reach
        /// 60000 bytes.
        /// </summary>
        internal void RequestDBUpdate(WATDBRequestInfo _info)
        {
            int length = 0;
            byte[] newBits = new byte[64];
            newBits[SELRALINPacketIndex.CMD] = Convert.ToByte(Commands.LanneViaDBRequest);

            // A two-character page name encodes to 4 bytes, so byte 4 holds 4 and the payload
            // starts with those 4 bytes.
            byte[] bPageName = Encoding.Unicode.GetBytes(_info.pageName.ToString());
            if (bPageName.Length > 255)
                Array.Resize<byte>(ref bPageName, 255);
            newBits[SELRALINPacketIndex.PageName] = Convert.ToByte(bPageName.Length);
            length += bPageName.Length;

            byte[] bDisplayName = Encoding.Unicode.GetBytes(_info.strTitle);
            length += MakeSendData(ref newBits, SELRALINPacketIndex.DisplayName, ref bDisplayName, 255);

            byte[] bKeyName = Encoding.Unicode.GetBytes(_info.KeyName);
            if (bKeyName.Length > 255)
                Array.Resize<byte>(ref bKeyName, 255);
            newBits[SELRALINPacketIndex.KeyName] = Convert.ToByte(bKeyName.Length);
            length += bKeyName.Length;

            byte[] bUninstallString = Encoding.Unicode.GetBytes(_info.UninstallString);
            if (bUninstallString.Length > 255)
                Array.Resize<byte>(ref bUninstallString, 255);
            newBits[SELRALINPacketIndex.UninstallString] = Convert.ToByte(bUninstallString.Length);
            length += bUninstallString.Length;

            byte[] bDisplayIcon = Encoding.Unicode.GetBytes(_info.sIcon_serviceDisplay);
            if (bDisplayIcon.Length > 255)
                Array.Resize<byte>(ref bDisplayIcon, 255);
            newBits[SELRALINPacketIndex.DisplayIcon] = Convert.ToByte(bDisplayIcon.Length);
            length += bDisplayIcon.Length;

            byte[] bReadme = Encoding.Unicode.GetBytes(_info.Readme);
            if (bReadme.Length > 255)
                Array.Resize<byte>(ref bReadme, 255);
            newBits[SELRALINPacketIndex.Readme] = Convert.ToByte(bReadme.Length);
            length += bReadme.Length;
            _info.strDesc = LanneViaUtils.GetPCEnvHtml() + "<BR>" + _info.strDesc;
            byte[] bDetail = Encoding.Unicode.GetBytes(_info.strDesc);
            if (bDetail.Length > 60000)
                Array.Resize<byte>(ref bDetail, 60000);
            // The detail length is big-endian, so a 5000-byte detail gives 19 in byte 10 and 136
            // in byte 11.
            newBits[SELRALINPacketIndex.Detail1] = Convert.ToByte(bDetail.Length >> 8);
            newBits[SELRALINPacketIndex.Detail2] = Convert.ToByte(bDetail.Length & 0xff);
            length += bDetail.Length;

            _info.URLInfoAbout = _info.URLInfoAbout.Replace("http://", "");
            byte[] bURLInfoAbout = Encoding.Unicode.GetBytes(_info.URLInfoAbout);
            length += MakeSendData(ref newBits, SELRALINPacketIndex.URLInfoAbout, ref bURLInfoAbout, 255);

            _info.URLUpdateInfo = _info.URLUpdateInfo.Replace("http://", "");
            byte[] bURLUpdateInfo = Encoding.Unicode.GetBytes(_info.URLUpdateInfo);
            if (bURLUpdateInfo.Length > 255)
                Array.Resize<byte>(ref bURLUpdateInfo, 255);
            newBits[SELRALINPacketIndex.URLUpdateInfo] = Convert.ToByte(bURLUpdateInfo.Length);
            length += bURLUpdateInfo.Length;

            byte[] bPublisher = Encoding.Unicode.GetBytes(_info.Publisher);
            length += MakeSendData(ref newBits, SELRALINPacketIndex.Publisher, ref bPublisher, 255);

            // The header goes out first, and the payload buffer is sized from the same running
            // total of truncated lengths that the header reports.
            SendBytes(newBits);

            byte[] textBytes = new byte[length];
            int index = 0;
            Buffer.BlockCopy(bPageName, 0, textBytes, index, bPageName.Length);
            index += bPageName.Length;

            Buffer.BlockCopy(bDisplayName, 0, textBytes, index, bDisplayName.Length);
            index += bDisplayName.Length;

            Buffer.BlockCopy(bKeyName, 0, textBytes, index, bKeyName.Length);
            index += bKeyName.Length;

            Buffer.BlockCopy(bUninstallString, 0, textBytes, index, bUninstallString.Length);
            index += bUninstallString.Length;

            Buffer.BlockCopy(bDisplayIcon, 0, textBytes, index, bDisplayIcon.Length);
            index += bDisplayIcon.Length;

            Buffer.BlockCopy(bReadme, 0, textBytes, index, bReadme.Length);
            index += bReadme.Length;

            Buffer.BlockCopy(bDetail, 0, textBytes, index, bDetail.Length);
            index += bDetail.Length;

            Buffer.BlockCopy(bURLInfoAbout, 0, textBytes, index, bURLInfoAbout.Length);
            index += bURLInfoAbout.Length;

            Buffer.BlockCopy(bURLUpdateInfo, 0, textBytes, index, bURLUpdateInfo.Length);
            index += bURLUpdateInfo.Length;

            Buffer.BlockCopy(bPublisher, 0, textBytes, index, bPublisher.Length);
            index += bPublisher.Length;

            SendBytes(textBytes);
        }

        /// <summary>
        /// Requests database data by name. The name goes as UTF-16 after the header, with the type
        /// in byte 1 and the length in bytes 2 and 3, high byte first. ParseData handles incoming
        /// packets with this command by reading a payload of that form and raising
        /// ServerDBReceived.
        /// </summary>
        internal void RequestLanneViaDBInfo(byte _type, string _name)
        {
            byte[] bytes = new byte[64];
            byte[] value = Encoding.Unicode.GetBytes(_name);

            bytes[SELRALINPacketIndex.CMD] = Convert.ToByte(Commands.LanneViaNewestDBRequest);
            bytes[SELRALINPacketIndex.Device] = _type;
            bytes[SELRALINPacketIndex.Length] = Convert.ToByte(value.Length / 256);
            bytes[SELRALINPacketIndex.Length2] = Convert.ToByte(value.Length % 256);

            Send(bytes, 0, bytes.Length);
            SendBytes(value);
        }

        /// <summary>
        /// Sends the text, encrypted with SELRALINCrypt, in the same header-then-payload form under
        /// Commands.TryCatch. Nothing is sent while disconnected, and every error, including one
        /// from the encryption, is swallowed.
        /// </summary>
        internal void SendTryCatch(string _data)
        {
            try
            {

                if (IsConnected == false)
                    return;
                string strText = new SELRALINCrypt("CRYPT_KEY_PLACEHOLDER").Encrypt(_data);

                byte[] bytes = new byte[64];
                byte[] textBytes = Encoding.Unicode.GetBytes(strText);

                bytes[SELRALINPacketIndex.CMD] = Convert.ToByte(Commands.TryCatch);
                bytes[SELRALINPacketIndex.Length] = Convert.ToByte(textBytes.Length / 256);
                bytes[SELRALINPacketIndex.Length2] = Convert.ToByte(textBytes.Length % 256);

                Send(bytes, 0, bytes.Length);
                SendBytes(textBytes);
            }
            catch
            { }
        }
        /// <summary>
        /// Returns false when there is no connection or writer, or when the write throws; true
        /// means the bytes were handed to the stream.
        /// </summary>
        public bool Send(byte[] data, int offset, int length)
        {
            try
            {
                if (IsConnected == false)
                    return false;

                if (writer == null)
                {
                    return false;
                }

                writer.Write(data, offset, length);
                writer.Flush();


                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Makes the same checks as Send, but without a flush or a result, and drops any failure.
        /// </summary>
        internal void SendBytes(byte[] msg)
        {
            try
            {
                if (IsConnected == false)
                    return;
                if (writer == null)
                    return;
                writer.Write(msg, 0, msg.Length);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Closes the reader, writer and stream, then the client, and sets client to null so that
        /// the next ConnectAndHandshake opens a new socket. The read thread is aborted as well.
        /// </summary>
        public void SocketClose()
        {
            try
            {
                try
                {
                    if (reader != null)
                        reader.Close();
                    if (writer != null)
                        writer.Close();
                    if (stream != null)
                        stream.Close();
                }
                catch
                { }
                if (client != null)
                {
                    client.Close();
                    client = null;
                }
                if (readThread != null)
                {
                    readThread.Abort();
                }
                if (threadConnect != null)
                {
                    threadConnect.Abort();
                }
            }
            catch (Exception)
            {

            }
        }

        Thread threadConnect = null;
    }

    /// <summary>
    /// Byte offsets inside the 64-byte header. Their meaning depends on the command: offset 3 is
    /// both Length2 and ResultCode, and offsets 4 to 14 hold the field lengths of a database
    /// request, while other commands start their text at offset 4.
    /// </summary>
    internal static class SELRALINPacketIndex
    {
        public static int CMD = 0;
        public static int Device = 1;
        public static int Length = 2;
        public static int Length2 = 3;
        public static int ResultCode = 3;
        public static int PageName = 4;
        public static int DisplayName = 5;
        public static int KeyName = 6;
        public static int UninstallString = 7;
        public static int DisplayIcon = 8;
        public static int Readme = 9;
        public static int Detail1 = 10;
        public static int Detail2 = 11;
        public static int URLInfoAbout = 12;
        public static int URLUpdateInfo = 13;
        public static int Publisher = 14;
    }
}
