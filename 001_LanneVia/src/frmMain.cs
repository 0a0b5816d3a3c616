using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using LanneVia.Forms;
using LanneVia.Processes;
using LanneVia.Remove;

namespace LanneVia
{
    /// <summary>
    /// 메인 창. 페이지를 만들어 자기 안에 두고, 메뉴로 고른 페이지를 FormFactory로 바꿔 보인다.
    /// </summary>
    public partial class frmMain : Form, IFormFunc
    {
        private readonly FormFactory m_factory = new FormFactory();
        private readonly Dictionary<PageName, BasicForm> m_formList = new Dictionary<PageName, BasicForm>();
        private readonly string SetupPath = GLOBAL.Instance.DataPath + @"\setup.xml";
        private ClsTotalSetup m_setup;
        private SELRALINServer m_server;

        public frmMain()
        {
            InitializeComponent();
            m_setup = LoadSetup();

            FrmRecentDoc recentDoc = new FrmRecentDoc(m_factory, m_formList, this);
            recentDoc.oSetup = m_setup;
            new FrmRecentImage(m_factory, m_formList, this);
            new FrmRecentMovie(m_factory, m_formList, this);
            new FrmRecentRun(m_factory, m_formList, this);
            new FrmProcessWatch(m_factory, m_formList, this);
            new FrmManagerPC(m_factory, m_formList, this);
            new FrmAboutThisProgram(m_factory, m_formList, this);

            foreach (PageName pn in m_formList.Keys)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(pn.GetDesc());
                item.Tag = pn;
                item.Click += tsmiPage_Click;
                tsmiPages.DropDownItems.Add(item);
            }

            // 지난번 창의 크기, 위치, 상태
            SetupMain main = m_setup.main;
            if (!main.Size.IsEmpty)
            {
                StartPosition = FormStartPosition.Manual;
                Location = main.Location;
                Size = main.Size;
            }
            WindowState = main.windowStatus == FormWindowState.Minimized ? FormWindowState.Normal : main.windowStatus;
            main.EXECount++;
        }

        public void Init(BasicForm page)
        {
            page.TopLevel = false;
            page.FormBorderStyle = FormBorderStyle.None;
            page.Dock = DockStyle.Fill;
            pnlPage.Controls.Add(page);
        }

        /// <summary>
        /// 페이지를 바꾸고 그 페이지의 제목, 설명, 도움말, 툴바를 보인다.
        /// 이 소스에 없는 페이지는 첫 페이지로 대신한다.
        /// </summary>
        public void ShowPage(PageName next)
        {
            if (!m_formList.ContainsKey(next))
                next = PageName.Remove_Docs;
            BasicForm page = m_formList[next];
            if (!m_factory.NotifyObservers(m_factory.NowPage, next))
                page.SelectPage(next);

            ILanneViaPageHelpInfo info = (ILanneViaPageHelpInfo)page;
            lblTitle.Text = info.Title;
            lblDescription.Text = info.Description;
            linkHelp.Visible = !string.IsNullOrEmpty(info.HelpURL);
            pnlToolbar.Controls.Clear();
            if (info.TsMenu != null)
            {
                info.TsMenu.Visible = true;
                pnlToolbar.Controls.Add(info.TsMenu);
            }
            pnlToolbar.Visible = info.TsMenu != null;
            tsmiSave.Enabled = page is ISaveToFile;
            m_setup.main.LastPage = next.GetDesc();
        }

        private void tsmiPage_Click(object sender, EventArgs e)
        {
            ShowPage((PageName)((ToolStripItem)sender).Tag);
        }

        private void linkHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start(((ILanneViaPageHelpInfo)m_factory.NowForm).HelpURL);
            }
            catch (Exception ex)
            {
                LanneViaUtils.TraceString("도움말 열기 실패:" + ex.Message);
            }
        }

        private void tsmiSave_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.Filter = "텍스트 파일 (*.txt)|*.txt";
                sfd.FileName = lblTitle.Text + ".txt";
                if (sfd.ShowDialog(this) == DialogResult.OK)
                    SavePage(sfd.FileName);
            }
        }

        /// <summary>
        /// 지금 페이지가 ISaveToFile이면 그 목록을 파일에 쓴다.
        /// </summary>
        public void SavePage(string path)
        {
            ISaveToFile page = m_factory.NowForm as ISaveToFile;
            if (page == null) return;
            using (StreamWriter sw = new StreamWriter(path, false, Encoding.UTF8))
            {
                page.SaveToFile(sw);
            }
        }

        private void tsmiExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private ClsTotalSetup LoadSetup()
        {
            try
            {
                if (File.Exists(SetupPath))
                {
                    using (StreamReader reader = new StreamReader(SetupPath))
                        return (ClsTotalSetup)new XmlSerializer(typeof(ClsTotalSetup)).Deserialize(reader);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("setup 읽기 실패:" + e.Message);
            }
            return new ClsTotalSetup();
        }

        private void SaveSetup()
        {
            Directory.CreateDirectory(GLOBAL.Instance.DataPath);
            using (StreamWriter writer = new StreamWriter(SetupPath))
                new XmlSerializer(typeof(ClsTotalSetup)).Serialize(writer, m_setup);
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            ShowPage(LanneViaUtils.GetMenuByString(m_setup.main.LastPage));
            ConnectServer();
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            SetupMain main = m_setup.main;
            main.windowStatus = WindowState;
            Rectangle bounds = WindowState == FormWindowState.Normal ? Bounds : RestoreBounds;
            main.Location = bounds.Location;
            main.Size = bounds.Size;
            SaveSetup();

            ((FrmAboutThisProgram)m_formList[PageName.Program_Help]).KillAll();
            if (m_server != null)
                m_server.SocketClose();
        }

        #region 업데이트 서버
        private void ConnectServer()
        {
            m_server = new SELRALINServer();
            m_server.ServerConnected += server_ServerConnected;
            m_server.ServerDisconnected += server_ServerDisconnected;
            m_server.Connect();
        }

        private void server_ServerDisconnected(EventArgs e)
        {
            GLOBAL.Instance.IsServerConnected = false;
        }

        /// <summary>
        /// 연결 스레드에서 온다. 실행 횟수를 보내고, 새 버전이 있으면 UI 스레드에서 업데이트를 묻는다.
        /// </summary>
        private void server_ServerConnected(EventArgs e)
        {
            GLOBAL.Instance.IsServerConnected = true;
            GLOBAL.Instance.IsNewVersionExist = m_server.IsNewVersionExist();
            m_server.SendLanneViaEXECount(m_setup.main.EXECount);
            if (GLOBAL.Instance.IsNewVersionExist)
                BeginInvoke(new MethodInvoker(OfferUpdate));
        }

        private void OfferUpdate()
        {
            if (MessageBox.Show(this, "새 버전이 있습니다. 지금 업데이트 하시겠습니까?", "업데이트", MessageBoxButtons.YesNo) == DialogResult.Yes
                && m_server.DoUpdate())
                Close();
        }
        #endregion

        /// <summary>
        /// 두 번째 실행이 보낸 WM_SHOWME를 받으면 창을 되살려 앞에 보인다.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == NativeMethods.WM_SHOWME)
            {
                if (WindowState == FormWindowState.Minimized)
                    WindowState = FormWindowState.Normal;
                Show();
                Activate();
            }
            base.WndProc(ref m);
        }
    }
}
