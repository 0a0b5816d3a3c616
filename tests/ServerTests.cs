extern alias server;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using CalroDex;
using CalroDexExample;
using LanneVia;
using server::LanneViaServer;
using Xunit;

namespace Tests
{
    /// <summary>LanneVia and the comment panel example against the update server stand-in.</summary>
    public class ServerTests : IDisposable
    {
        readonly string m_record = Path.GetTempFileName();
        /// <summary>
        /// Updates download the installer to this path, so it is deleted after each test.
        /// </summary>
        readonly string m_setup = Path.Combine(Application.StartupPath, "LanneViaSetup.exe");
        UpdateServer m_server;

        public void Dispose()
        {
            if (m_server != null)
                m_server.Stop();
            File.Delete(m_setup);
        }

        /// <summary>xunit.console.exe (2.9.3) is newer than LanneVia (1.0.0.0); LanneViaServer.exe is not.</summary>
        void StartServer(string installer)
        {
            m_server = new UpdateServer(Path.Combine(Application.StartupPath, installer), m_record);
            m_server.Start();
        }

        bool Recorded(string line)
        {
            return Env.Until(() => File.ReadAllLines(m_record).Contains(line));
        }

        [Fact]
        public void MainWindowConnectsSendsItsStartCountAndOffersANewerVersion()
        {
            // Offering xunit.console.exe as the installer makes the server report a newer version.
            StartServer("xunit.console.exe");
            LanneVia.frmMain frm = null;
            // The update prompt appears during opening, so the window is opened inside
            // CloseMessageBox, which closes the box and returns its caption.
            string caption = Env.CloseMessageBox(() =>
            {
                frm = Env.OpenPage(PageName.None);
                Env.Until(() => Env.ClosedCaption != null);
            });
            using (frm)
            {
                Assert.Equal("업데이트", caption);
                Assert.True(Env.Until(() => File.ReadAllLines(m_record).Any(l => l.StartsWith("EXECount "))));
                // Closing the prompt downloads nothing.
                Assert.False(File.Exists(m_setup));
            }
        }

        /// <summary>The installer's file URI is longer than one 64-byte header, so its rest follows it.</summary>
        [Fact]
        public void UpdateDownloadsTheInstallerBesideLanneViaAndStartsIt()
        {
            StartServer("xunit.console.exe");
            SELRALINServer server = new SELRALINServer();
            bool connected = false;
            server.ServerConnected += e => connected = true;
            server.Connect();
            Assert.True(Env.Until(() => connected));
            // The URI in UTF-16 needs more than the 60 bytes a 64-byte header holds after its
            // 4-byte prefix.
            Assert.True(Encoding.Unicode.GetByteCount(new Uri(Path.Combine(Application.StartupPath, "xunit.console.exe")).AbsoluteUri) > 60);
            Assert.True(server.IsNewVersionExist());
            Assert.True(server.DoUpdate());
            Assert.Equal(File.ReadAllBytes(Path.Combine(Application.StartupPath, "xunit.console.exe")), File.ReadAllBytes(m_setup));

            // A download that fails does not start the installer already beside LanneVia.
            server.ParseData(Header(Commands.LanneViaUpdatePath, "setup.exe"));
            bool updated = true;
            Assert.Equal("업데이트 실패", Env.CloseMessageBox(() => updated = server.DoUpdate()));
            Assert.False(updated);
            server.SocketClose();
        }

        /// <summary>A server that closes the link in the handshake, or after answering it.</summary>
        [Fact]
        public void AServerClosingTheConnectionIsADisconnectNotAConnection()
        {
            // The listener takes the update server's address and port, so the client connects to
            // it.
            TcpListener listener = new TcpListener(IPAddress.Parse(UpdateServer.Address), UpdateServer.Port);
            listener.Start();
            try
            {
                // false: close during the handshake; true: send version and path first, then
                // close.
                foreach (bool answer in new[] { false, true })
                {
                    SELRALINServer server = new SELRALINServer();
                    bool connected = false, disconnected = false;
                    server.ServerConnected += e => connected = true;
                    server.ServerDisconnected += e => disconnected = true;
                    server.Connect();
                    using (TcpClient client = listener.AcceptTcpClient())
                    {
                        if (answer)
                        {
                            client.GetStream().Write(Header(Commands.LanneViaVersion, "1.0.0.0"), 0, 64);
                            client.GetStream().Write(Header(Commands.LanneViaUpdatePath, "file:///setup.exe"), 0, 64);
                            Assert.True(Env.Until(() => connected));
                        }
                    }
                    Assert.True(Env.Until(() => disconnected));
                    // A short wait lets a late connected event arrive before the assertion.
                    Env.Until(() => connected, 500);
                    Assert.Equal(answer, connected);
                    server.SocketClose();
                }
            }
            finally
            {
                listener.Stop();
            }
        }

        [Fact]
        public void WithoutAServerTheLinkStaysQuietlyDisconnected()
        {
            SELRALINServer server = new SELRALINServer();
            bool disconnected = false;
            server.ServerDisconnected += e => disconnected = true;
            server.Connect();
            Assert.True(Env.Until(() => disconnected));
            Assert.False(server.IsConnected);
            Assert.False(server.IsNewVersionExist());
            server.SocketClose();
        }

        static byte[] Header(Commands cmd, string value)
        {
            byte[] header = new byte[64];
            header[0] = (byte)cmd;
            byte[] bytes = Encoding.Unicode.GetBytes(value);
            header[2] = (byte)bytes.Length;
            bytes.CopyTo(header, 4);
            return header;
        }

        [Fact]
        public void OnlyAVersionAboveOursIsNew()
        {
            SELRALINServer server = new SELRALINServer();
            // Before any version arrives, nothing counts as new.
            Assert.False(server.IsNewVersionExist(new Version(1, 0)));
            server.ParseData(Header(Commands.LanneViaVersion, "1.2.0.0"));
            // Only a version strictly above the given one is new; equal or higher ones are not.
            Assert.True(server.IsNewVersionExist(new Version(1, 1, 9, 9)));
            Assert.False(server.IsNewVersionExist(new Version(1, 2, 0, 0)));
            Assert.False(server.IsNewVersionExist(new Version(2, 0)));
        }

        [Fact]
        public void ExampleSendsTheCommentAndTheControlRefusesAMissingKindOrOpinion()
        {
            StartServer("LanneViaServer.exe");
            using (FrmComment frm = new FrmComment())
            {
                frm.Show();
                Assert.True(Env.Until(() => frm.Server.IsConnected));
                Button send = Env.Find<Button>(frm, "btnSendComment");
                TextBox text = Env.Find<TextBox>(frm, "txbComment");

                text.Text = "좋아요";
                // An opinion with no program kind chosen is refused.
                Assert.Equal("프로그램 종류 선택", Env.CloseMessageBox(send.PerformClick));
                Env.Find<RadioButton>(frm, "rdbGood").Checked = true;
                text.Text = "";
                // A kind with an empty opinion is refused.
                Assert.Equal("의견 오류", Env.CloseMessageBox(send.PerformClick));

                text.Text = "꼭 필요한 프로그램";
                send.PerformClick();
                Assert.True(Recorded("Comment 1|90|꼭 필요한 프로그램|LanneVia|r2"));
                frm.Server.SocketClose();
            }
        }
    }
}
