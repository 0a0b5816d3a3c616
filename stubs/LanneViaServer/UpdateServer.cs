// Stand-in for the product's update server, which cannot be had. It listens on SERVER_ADDRESS
// (App.config, 127.0.0.1) port 5756 and speaks SELRALINServer's protocol: 64-byte headers whose
// first byte is a Commands value. It answers LanneViaVersion with the installer file's assembly
// version and LanneViaUpdatePath with that file's URI, records every LanneViaExeCount and
// LanneViaSendComment it receives (to its console and a record file) and acknowledges comments.
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using LanneVia;

namespace LanneViaServer
{
    public class UpdateServer
    {
        public const int Port = 5756;
        const int Header = 64;

        readonly string m_version;
        readonly string m_updatePath;
        readonly string m_recordFile;
        TcpListener m_listener;

        public UpdateServer(string installer, string recordFile)
        {
            m_version = AssemblyName.GetAssemblyName(installer).Version.ToString();
            m_updatePath = new Uri(Path.GetFullPath(installer)).AbsoluteUri;
            m_recordFile = recordFile;
        }

        public static string Address
        {
            get { return ConfigurationManager.AppSettings["SERVER_ADDRESS"] ?? "127.0.0.1"; }
        }

        public void Start()
        {
            m_listener = new TcpListener(IPAddress.Parse(Address), Port);
            m_listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            m_listener.Start();
            Thread accept = new Thread(AcceptLoop);
            accept.IsBackground = true;
            accept.Start();
        }

        public void Stop()
        {
            m_listener.Stop();
        }

        void AcceptLoop()
        {
            try
            {
                while (true)
                {
                    TcpClient client = m_listener.AcceptTcpClient();
                    Thread serve = new Thread(() => Serve(client));
                    serve.IsBackground = true;
                    serve.Start();
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                try
                {
                    byte[] header;
                    while ((header = ReadExactly(stream, Header)) != null)
                        Handle(stream, header);
                }
                catch (IOException) { }
            }
        }

        void Handle(NetworkStream stream, byte[] header)
        {
            switch ((Commands)header[0])
            {
                case Commands.LanneViaVersion:
                    Reply(stream, Commands.LanneViaVersion, Encoding.Unicode.GetBytes(m_version));
                    break;
                case Commands.LanneViaUpdatePath:
                    Reply(stream, Commands.LanneViaUpdatePath, Encoding.Unicode.GetBytes(m_updatePath));
                    break;
                case Commands.LanneViaExeCount:
                    Record("EXECount " + Encoding.UTF8.GetString(header, 4, header[2]));
                    break;
                case Commands.LanneViaSendComment:
                    byte[] text = ReadExactly(stream, header[2] * 256 + header[3]);
                    if (text == null)
                        return;
                    Record("Comment " + Encoding.Unicode.GetString(text));
                    Reply(stream, Commands.LanneViaSendComment, new byte[0]);
                    break;
            }
        }

        /// <summary>
        /// A 64-byte header: the command, its length at bytes 2 (low) and 3 (high), the first 60
        /// bytes of the value from byte 4; the rest of a longer value follows the header.
        /// </summary>
        static void Reply(NetworkStream stream, Commands cmd, byte[] value)
        {
            byte[] header = new byte[Header];
            header[0] = (byte)cmd;
            header[2] = (byte)(value.Length % 256);
            header[3] = (byte)(value.Length / 256);
            int first = Math.Min(value.Length, Header - 4);
            Buffer.BlockCopy(value, 0, header, 4, first);
            stream.Write(header, 0, Header);
            stream.Write(value, first, value.Length - first);
            stream.Flush();
        }

        void Record(string line)
        {
            Console.WriteLine(line);
            lock (this)
                File.AppendAllText(m_recordFile, line + Environment.NewLine);
        }

        static byte[] ReadExactly(Stream stream, int count)
        {
            byte[] buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n == 0)
                    return null;
                read += n;
            }
            return buffer;
        }
    }

    static class Program
    {
        static void Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("usage: mono LanneViaServer.exe INSTALLER.exe [RECORD_FILE]");
                return;
            }
            UpdateServer server = new UpdateServer(args[0], args.Length > 1 ? args[1] : "LanneViaServer.log");
            server.Start();
            Console.WriteLine("LanneVia update server on " + UpdateServer.Address + ":" + UpdateServer.Port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
