/*
 * Shows a web page in an embedded browser as the program-information page. The full constructor
 * registers the form with the observer subject and the page dictionary under its page name, builds
 * the controls, then starts a thread that waits ten seconds and posts OpenURLNow to the UI thread.
 * The Load handler also calls OpenURLNow, and whichever call sets the address first wins. KillAll
 * aborts the waiting thread.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

namespace LanneVia.Forms
{
    public class FrmAboutThisProgram : BasicForm, ILanneViaPageHelpInfo, IFormInfo
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 멤버 폼 설정
        private void InitializeComponent()
        {

            this.webProgramURL = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // webProgramURL
            // 
            this.webProgramURL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webProgramURL.IsWebBrowserContextMenuEnabled = false;
            this.webProgramURL.Location = new System.Drawing.Point(0, 0);
            this.webProgramURL.MinimumSize = new System.Drawing.Size(20, 20);
            this.webProgramURL.Name = "webProgramURL";
            this.webProgramURL.ScriptErrorsSuppressed = true;
            this.webProgramURL.Size = new System.Drawing.Size(670, 425);
            this.webProgramURL.TabIndex = 1;
            // 
            // FrmAboutThisProgram
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(670, 425);
            this.Controls.Add(this.webProgramURL);
            this.Name = "FrmAboutThisProgram";
            this.Text = "FrmAboutThisProgram";
            this.Load += new System.EventHandler(this.FrmAboutThisProgram_Load);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Set only by the full constructor; the parameterless constructor leaves it null, which
        /// KillAll checks.
        /// </summary>
        System.Threading.Thread oThread;

        #endregion        

        #region ILanneViaPageHelpInfo 멤버
        public bool IsShowBottomPanel
        {
            get { return false; }
        }

        public string Title
        {
            get { return "프로그램 정보"; }
        }

        public string HelpURL
        {
            get { return ""; }
        }

        public string Description
        {
            get { return "왓클린 관련 웹페이지가 열립니다. "; }
        }
        #endregion

        #region designer member
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.WebBrowser webProgramURL;

        public ToolStrip TsMenu
        {
            get
            {
                return null;
            }
        }
        #endregion

        #region IFormInfo 멤버
        public PageName oPageName
        {
            get { return PageName.Program_Help; }
        }

        public bool SetSelect
        {
            set
            {
                // Setting false does nothing, so this can show the form but never hide it.
                if (value)
                {
                    this.BringToFront();
                    base.Show();
                }
            }
        }
        #endregion

        #region 생성자
        /// <summary>
        /// Builds the controls only, with no registration and no delayed thread, so only the Load
        /// handler opens the page.
        /// </summary>
        public FrmAboutThisProgram()
        {
            InitializeComponent();
        }

        public FrmAboutThisProgram(Subject _forminfo, Dictionary<PageName, BasicForm> _formList, IFormFunc _func)
        {
            _forminfo.AddObserver(this.oPageName, this);
            // Dictionary.Add throws ArgumentException if a form is already stored under
            // Program_Help, so a second instance fails here before its controls are built.
            _formList.Add(this.oPageName, this);

            InitializeComponent();
            InitComponent();
            _func.Init(this);

            System.Console.WriteLine(this.Name);

            oThread = new System.Threading.Thread(new System.Threading.ThreadStart(OpenURL));
            oThread.Start();
        }


        #endregion
               
        void FrmAboutThisProgram_Load(object sender, EventArgs e)
        {                        
            OpenURLNow();
        }

        public void OpenURL()
        {
            try
            {
                // OpenURLNow runs on the UI thread, which owns the browser. Any exception,
                // including an abort from KillAll, is swallowed.
                System.Threading.Thread.Sleep(10000);
                BeginInvoke(new MethodInvoker(OpenURLNow));
            }
            catch{ }
        }

        public void OpenURLNow()
        {
            // Stops a second call, from Load or the delayed thread, from reloading a page that is
            // already set.
            if (webProgramURL.Url != null) return;

            // The query string carries the assembly version and the OS name plus bitness, for
            // example "_64" on a 64-bit system.
            webProgramURL.Url = new Uri(@"http://docs.pcsweep.example/SELRALIN_APP/LANNEVIA/lannevia_program_start.htm?V=" 
                                      + LanneViaUtils.AssemblyVersion.ToString() + "&O=" + LanneViaUtils.OsToString() + "_" + (LanneViaUtils.Is64Bit ? "64" : "32") , UriKind.Absolute);
        }

        public void KillAll()
        {
            if (oThread != null) oThread.Abort(); 
        }
    }
}
