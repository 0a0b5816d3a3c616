/*
 * Shows a live log of newly started processes, fed by a WMI start-trace watcher that the
 * constructor sets up. Each start event is moved to the UI thread and resolved to the executable
 * path. That path is checked against the filter lines in sFilters, and if none match it is added
 * as a row annotated from the shared process database. The filter list comes from a text file in
 * the data folder: it is created with a sample on first run, reloaded when the form loads, and
 * reloaded again after the context menu appends a selected path to it.
 */
using System;
using System.Collections.Generic;
using System.Management; // need to add, System.Mangement
using System.Windows.Forms;
using LanneVia.Forms;
using System.Text;
using System.Text.RegularExpressions;
using System.Linq;
using System.Diagnostics;
using CalroDex;

namespace LanneVia.Processes
{
    public class FrmProcessWatch : BasicForm, ILanneViaPageHelpInfo,  IFormInfo , ISaveToFile
    {
        #region ISaveToFile 구현
        public void SaveToFile(System.IO.StreamWriter objSaveFile)
        {
            //리스트 내용
            StringBuilder strb = new StringBuilder();
            // The export starts and ends with a source line. Each entry is the time followed by
            // the environment-variable path.
            strb.AppendLine("출처: 왓클린(http://pcsweep.example) 실시간 프로세스 감시");
            // An empty list still writes the header, one blank line and the footer. Each row first
            // writes a newline and then the time, a space and the path without a trailing newline,
            // so the final AppendLine below closes the last row.
            foreach (ListViewItem lvi in lvwMain.Items)
            {
                strb.AppendLine();
                strb.AppendFormat("{0} ", lvi.SubItems[this.CHDTNow.Index].Text);
                strb.AppendFormat("{0}", lvi.SubItems[this.CHEnvPath.Index].Text);
            }
            strb.AppendLine();
            strb.AppendLine("출처: 불필요한 프로그램 삭제 유틸, 왓클린(http://pcsweep.example)");

            objSaveFile.Write(strb.ToString());
        }
        #endregion
        
        protected override void Dispose(bool disposing)
        {
            // Both WMI watchers are stopped before the base dispose, so no events reach the list
            // after the form is gone.
            if (startWatch != null) startWatch.Stop();
            if (stopWatch != null) stopWatch.Stop();
            
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region form designer  code
        /// <summary>
        /// Column order fixes the indices read through .Index elsewhere: CHFlag 0, CHDTNow 1,
        /// CHName 2, CHDesc 3, CHEnvPath 4. In the context menu only copy and add-to-filter are
        /// visible.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmProcessWatch));
            this.tsMenu = new System.Windows.Forms.ToolStrip();
            this.tsbFilter = new System.Windows.Forms.ToolStripButton();
            this.lvwMain = new SELRALINListView_.SELRALINListView();
            this.CHFlag = new System.Windows.Forms.ColumnHeader();
            this.CHDTNow = new System.Windows.Forms.ColumnHeader();
            this.CHName = new System.Windows.Forms.ColumnHeader();
            this.CHDesc = new System.Windows.Forms.ColumnHeader();
            this.CHEnvPath = new System.Windows.Forms.ColumnHeader();
            this.cmsProgramList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiSearchNaver = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSearchGoogle = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiOpenFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCopyAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCopyName = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmAddFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu.SuspendLayout();
            this.cmsProgramList.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsMenu
            // 
            this.tsMenu.AutoSize = false;
            this.tsMenu.Dock = System.Windows.Forms.DockStyle.None;
            this.tsMenu.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.tsMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbFilter});
            this.tsMenu.Location = new System.Drawing.Point(140, 351);
            this.tsMenu.Name = "tsMenu";
            this.tsMenu.Size = new System.Drawing.Size(485, 52);
            this.tsMenu.TabIndex = 18;
            this.tsMenu.Text = "toolStrip1";
            this.tsMenu.Visible = false;
            // 
            // tsbFilter
            // 
            this.tsbFilter.Image = global::LanneVia.Properties.Resources.filter;
            this.tsbFilter.Name = "tsbFilter";
            this.tsbFilter.Size = new System.Drawing.Size(63, 49);
            this.tsbFilter.Text = "필터 설정";
            this.tsbFilter.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbFilter.ToolTipText = "잘 아는 프로그램이나 숨기고 싶은 프로세스를 설정하시면 로그에 보이지 않습니다.\r\n(필요한 로그만 볼 수 있게  해줍니다.)";
            this.tsbFilter.Click += new System.EventHandler(this.tsbFilter_Click);
            // 
            // lvwMain
            // 
            this.lvwMain.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvwMain.BSortASC = true;
            this.lvwMain.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.CHFlag,
            this.CHDTNow,
            this.CHName,
            this.CHDesc,
            this.CHEnvPath});
            this.lvwMain.ContextMenuStrip = this.cmsProgramList;
            this.lvwMain.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lvwMain.FullRowSelect = true;
            this.lvwMain.GridLines = true;
            this.lvwMain.GroupLabelText = "Group by :";
            this.lvwMain.HideSelection = false;
            this.lvwMain.ISortColumnIndex = 1;
            this.lvwMain.Location = new System.Drawing.Point(13, 22);
            this.lvwMain.MultiSelect = false;
            this.lvwMain.Name = "lvwMain";
            this.lvwMain.ShowGroupLabel = false;
            this.lvwMain.Size = new System.Drawing.Size(582, 208);
            this.lvwMain.TabIndex = 19;
            this.lvwMain.ToolStripImage = null;
            this.lvwMain.UseCompatibleStateImageBehavior = false;
            this.lvwMain.View = System.Windows.Forms.View.Details;
            this.lvwMain.VisibleTsMenu = false;
            // 
            // CHFlag
            // 
            this.CHFlag.Text = "종류";
            this.CHFlag.Width = 80;
            // 
            // CHDTNow
            // 
            this.CHDTNow.Text = "일시";
            this.CHDTNow.Width = 90;
            // 
            // CHName
            // 
            this.CHName.Text = "프로세스명";
            this.CHName.Width = 300;
            // 
            // CHDesc
            // 
            this.CHDesc.Text = "설명";
            this.CHDesc.Width = 200;
            // 
            // CHEnvPath
            // 
            this.CHEnvPath.Text = "환경변수";
            this.CHEnvPath.Width = 600;
            // 
            // cmsProgramList
            // 
            this.cmsProgramList.BackColor = System.Drawing.SystemColors.Control;
            this.cmsProgramList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiSearchNaver,
            this.tsmiSearchGoogle,
            this.toolStripSeparator1,
            this.tsmiOpenFolder,
            this.tsmiCopyAll,
            this.tsmiCopyName,
            this.toolStripSeparator4,
            this.tsmAddFilter});
            this.cmsProgramList.Name = "cmsProgramList";
            this.cmsProgramList.Size = new System.Drawing.Size(163, 148);
            // 
            // tsmiSearchNaver
            // 
            this.tsmiSearchNaver.Image = global::LanneVia.Properties.Resources.네이버_아이콘;
            this.tsmiSearchNaver.Name = "tsmiSearchNaver";
            this.tsmiSearchNaver.Size = new System.Drawing.Size(162, 22);
            this.tsmiSearchNaver.Text = "네이버에서 검색";
            this.tsmiSearchNaver.Visible = false;
            // 
            // tsmiSearchGoogle
            // 
            this.tsmiSearchGoogle.Image = global::LanneVia.Properties.Resources.구글아이콘;
            this.tsmiSearchGoogle.Name = "tsmiSearchGoogle";
            this.tsmiSearchGoogle.Size = new System.Drawing.Size(162, 22);
            this.tsmiSearchGoogle.Text = "구글에서 검색";
            this.tsmiSearchGoogle.Visible = false;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(159, 6);
            this.toolStripSeparator1.Visible = false;
            // 
            // tsmiOpenFolder
            // 
            this.tsmiOpenFolder.Image = ((System.Drawing.Image)(resources.GetObject("tsmiOpenFolder.Image")));
            this.tsmiOpenFolder.Name = "tsmiOpenFolder";
            this.tsmiOpenFolder.Size = new System.Drawing.Size(162, 22);
            this.tsmiOpenFolder.Text = "폴더 열기";
            this.tsmiOpenFolder.Visible = false;
            // 
            // tsmiCopyAll
            // 
            this.tsmiCopyAll.Image = ((System.Drawing.Image)(resources.GetObject("tsmiCopyAll.Image")));
            this.tsmiCopyAll.Name = "tsmiCopyAll";
            this.tsmiCopyAll.Size = new System.Drawing.Size(162, 22);
            this.tsmiCopyAll.Text = "모두 복사";
            this.tsmiCopyAll.Visible = false;
            // 
            // tsmiCopyName
            // 
            this.tsmiCopyName.Image = ((System.Drawing.Image)(resources.GetObject("tsmiCopyName.Image")));
            this.tsmiCopyName.Name = "tsmiCopyName";
            this.tsmiCopyName.Size = new System.Drawing.Size(162, 22);
            this.tsmiCopyName.Text = "복사";
            this.tsmiCopyName.Click += new System.EventHandler(this.tsmiCopyName_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(159, 6);
            // 
            // tsmAddFilter
            // 
            this.tsmAddFilter.Image = global::LanneVia.Properties.Resources.filter;
            this.tsmAddFilter.Name = "tsmAddFilter";
            this.tsmAddFilter.Size = new System.Drawing.Size(162, 22);
            this.tsmAddFilter.Text = "필터에 추가";
            this.tsmAddFilter.ToolTipText = "선택된 프로세스의 로그는 더 이상 보지 않습니다.";
            this.tsmAddFilter.Click += new System.EventHandler(this.tsmAddFilter_Click);
            // 
            // FrmProcessWatch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(634, 412);
            this.Controls.Add(this.tsMenu);
            this.Controls.Add(this.lvwMain);
            this.Name = "FrmProcessWatch";
            this.Text = "FrmProcessWatch";
            this.Load += new System.EventHandler(this.FrmProcessWatch_Load);
            this.tsMenu.ResumeLayout(false);
            this.tsMenu.PerformLayout();
            this.cmsProgramList.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion


        #region ILanneViaPageHelpInfo 멤버
        public bool IsShowBottomPanel
        {
            get { return false; }
        }

        public string Title
        {
            get { return "프로세스 감시"; }
        }

        public string HelpURL
        {
            get { return "http://docs.pcsweep.example/index.php/%EC%99%93%ED%81%B4%EB%A6%B0_%ED%94%84%EB%A1%9C%EC%84%B8%EC%8A%A4_%EA%B0%90%EC%8B%9C"; }
        }

        public string Description
        {
            get { return "실행되는 프로세스를 실시간으로 감시합니다."; }
        }
        #endregion

        #region designer member
        private System.ComponentModel.IContainer components = null;

        public System.Windows.Forms.ToolStrip tsMenu;
        private SELRALINListView_.SELRALINListView lvwMain;
        private System.Windows.Forms.ColumnHeader CHDTNow;
        private System.Windows.Forms.ColumnHeader CHName;
        private System.Windows.Forms.ColumnHeader CHEnvPath;
        private System.Windows.Forms.ToolStripButton tsbFilter;
        private System.Windows.Forms.ContextMenuStrip cmsProgramList;
        private System.Windows.Forms.ToolStripMenuItem tsmiSearchNaver;
        private System.Windows.Forms.ToolStripMenuItem tsmiSearchGoogle;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmiOpenFolder;
        private System.Windows.Forms.ToolStripMenuItem tsmiCopyAll;
        private System.Windows.Forms.ToolStripMenuItem tsmiCopyName;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem tsmAddFilter;
        private System.Windows.Forms.ColumnHeader CHFlag;
        private System.Windows.Forms.ColumnHeader CHDesc;

        /// <summary>
        /// Created and started only by the three-argument constructor. They stay null with the
        /// designer constructor, which is why Dispose tests them.
        /// </summary>
        private ManagementEventWatcher startWatch;
        private ManagementEventWatcher stopWatch;

        /// <summary>
        /// Returns the designer toolbar, which is created with Visible set to false and holds only
        /// the filter button.
        /// </summary>
        public ToolStrip TsMenu
        {
            get
            {
                return tsMenu;
            }
        }
        #endregion

        #region IFormInfo 멤버
        public PageName oPageName
        {
            get { return PageName.ProcessWatch; }
        }

        public override void SelectPage(PageName _new)
        {
            base.SelectPage(_new);
        }

        public override void UnSelectPage(PageName _new)
        {
            base.UnSelectPage(_new);
        }
        #endregion

        #region 생성자
        /// <summary>
        /// Builds the controls only. It registers nowhere and starts no watchers.
        /// </summary>
        public FrmProcessWatch()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Registration comes before the controls are built. Dictionary.Add throws on a duplicate
        /// PageName, so a second instance for this page fails at that point.
        /// </summary>
        public FrmProcessWatch(Subject _forminfo, Dictionary<PageName, BasicForm> _formList, IFormFunc _func)
            : base(_forminfo)
        {
            _forminfo.AddObserver(this.oPageName, this);
            _formList.Add(this.oPageName, this);

            InitializeComponent();
            InitComponent();
            _func.Init(this);

            System.Console.WriteLine(this.Name);

            {
                // Win32_ProcessStartTrace delivers one event per new process on a WMI thread, not
                // the UI thread; the handler hands it on to the UI thread.
                startWatch = new ManagementEventWatcher(
                    //새로 시작된 프로세스를 모두 받는 WQL 쿼리.
                    new WqlEventQuery(
                    "SELECT * FROM Win32_ProcessStartTrace"));
                //이벤트 핸들러 지정, 시작!
                startWatch.EventArrived
                    += new EventArrivedEventHandler(startWatch_EventArrived);
                startWatch.Start();

                //종료는, 프로세스 아이디(ProcessID) 속성 하나를 가짐.
                stopWatch = new ManagementEventWatcher(
                    //제거된 프로세스를 받는 WQL 쿼리.
                    new WqlEventQuery(
                    "SELECT * FROM Win32_ProcessStopTrace"));
                //이벤트 핸들러 지정, 시작!
                stopWatch.EventArrived
                    += new EventArrivedEventHandler(stopWatch_EventArrived);
                stopWatch.Start();

                // Cross-thread checks stay off, as they always were for this program.
                CheckForIllegalCrossThreadCalls = false;
            } 
        }

        private void startWatch_EventArrived(object sender,
                EventArrivedEventArgs e)
        {
            try
            {
                // The list view and the filters belong to the UI thread.
                if (InvokeRequired)
                {
                    // The repost returns at once so the WMI thread is not held. The second run
                    // finds InvokeRequired false and continues below.
                    BeginInvoke(new EventArrivedEventHandler(startWatch_EventArrived), sender, e);
                    return;
                }
                foreach (PropertyData pd in e.NewEvent.Properties)
                {
                    // pd.Name -> Win32_ProcessTraceEvent_ProcessID, Win32_ProcessStartTrace_ProcessName, Win32_ProcessStartTrace_ParentProcessID
                }

                // The process can exit before this lookup. GetProcessById then throws, and the
                // catch below drops the event.
                Process getP = Process.GetProcessById(
                    Convert.ToInt32(e.NewEvent.Properties["ProcessID"].Value));
                if (getP != null)
                {
                    Console.WriteLine();
                    Console.WriteLine("exist:" + getP.ToString());
                    // MainModule can throw for protected or other-bitness processes. Those events
                    // are caught and never logged.
                    Console.WriteLine("Module:" + getP.MainModule.FileName);

                    // A filter matches when the process's full path occurs anywhere inside a
                    // filter line, ignoring case. A filter that holds only part of a path does not
                    // match.
                    List<string> isFilter = sFilters.FindAll(s => s.IndexOf(getP.MainModule.FileName, StringComparison.OrdinalIgnoreCase) >= 0);
                    // For example, the sample filter line reduces to C:\Windows\system32\calc.exe.
                    // A process at C:\WINDOWS\System32\calc.exe gives IndexOf 0 under the
                    // ignore-case compare, so FindAll returns that line and no row is added.
                    if (isFilter == null || isFilter.Count == 0)
                    {
                        AddLog(getP.MainModule.FileName);
                    }
                    getP.Dispose();
                }
                else
                {
                    // 프로세스가 없는 경우
                    Console.WriteLine("null");
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as an exited process, a denied module read or a bad ID, ends
                // handling here without adding a row.
                Console.WriteLine("catch: " + ex.Message);
            }
        }

        private static void stopWatch_EventArrived(object sender,
                EventArrivedEventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Rebuilt from the filter file by ReloadFilter and read by the start handler, both on the
        /// UI thread.
        /// </summary>
        private System.Collections.Generic.List<string> sFilters = new List<string>();
        /// <summary>
        /// The single file used for reading, creating, appending to and opening the filters.
        /// </summary>
        private readonly string FilterFilePath = System.IO.Path.Combine(LanneVia.GLOBAL.Instance.DataPath, "processwatch.txt");

        #region event

        /// <summary>
        /// Fills the time, raw path and converted path, then adds the database annotations when a
        /// match exists.
        /// </summary>
        private void AddLog(string _path)
        {
            // The array is longer than the column count, so every column index below has a
            // subitem.
            ListViewItem lvi = new ListViewItem(new string[] { "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" });
            // Only month, day and time are shown, for example 03 and 14 followed by the clock
            // time, with no year.
            lvi.SubItems[this.CHDTNow.Index].Text = DateTime.Now.ToString("MM-dd HH:mm:ss");
            lvi.SubItems[this.CHName.Index].Text = _path;
            lvi.SubItems[this.CHEnvPath.Index].Text = LanneViaUtils.ConvertToLanneViaPath(_path);

            // The lookup uses the converted environment-variable path, not the raw path, so
            // database keys must be in that form.
            SetupProgramOneList list = ProcessDBs.Ins.FindProgram(lvi.SubItems[this.CHEnvPath.Index].Text);
            // Without a database match, the kind and description cells stay empty and the row
            // keeps the default color.
            if (list != null)
            {
                lvi.SubItems[this.CHFlag.Index].Text = LanneViaUtils.GetEnumDescription(list.Flag);
                lvi.SubItems[this.CHDesc.Index].Text = list.Desc;
                lvi.ForeColor = LanneVia.LanneViaComm.GetTextColor(list.Flag);
            }
            this.lvwMain.Items.Add(lvi);
        }

        /// <summary>
        /// Runs after the constructor has already started the watcher, so the filters are first
        /// loaded here.
        /// </summary>
        private void FrmProcessWatch_Load(object sender, EventArgs e)
        {
            this.lvwMain.Dock = DockStyle.Fill;
            // The environment-path column is hidden except in development mode, but it is still
            // filled because it is the database key.
            this.lvwMain.HideColumns = !Program.IsDevelopmentMode;
            this.lvwMain.HiddenColumns = new System.Collections.Generic.List<System.Windows.Forms.ColumnHeader>() { CHEnvPath };
            ReloadFilter();
        }

        /// <summary>
        /// 필터링된 텍스트 목록을 다시 로드
        /// </summary>
        private void ReloadFilter()
        {
            // Reading ProcessDBs.Ins builds the shared database and loads process.xml if no
            // instance exists yet.
            ProcessDBs.Ins.aa = 1;
            if (!System.IO.File.Exists(FilterFilePath))
            {
                // On first run a commented sample file is written so that the read below always
                // finds a file.
                CreateFilterFile();
            }
                                            
            // Clearing first means a line deleted from the file stops filtering after the next
            // reload.
            this.sFilters.Clear();
            string sFilterOneLine = "";
            int cmtIndex = -1;
            // The file is read with Encoding.Default, the same encoding CreateFilterFile and
            // tsmAddFilter_Click use to write it.
            using (System.IO.Stream sFileStream = new System.IO.FileStream(FilterFilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
            using (System.IO.StreamReader s = new System.IO.StreamReader(sFileStream, System.Text.Encoding.Default))
            {
                string _allText = s.ReadToEnd();
                // Splitting on '\n' only is enough because Trim removes the leftover '\r' of CRLF
                // lines.
                string[] aLines = _allText.Split('\n');
                foreach (string tmp in aLines)
                {
                    sFilterOneLine = tmp.Trim();
                    // Anything after '#' is a comment. Lines that are empty after stripping are
                    // skipped.
                    cmtIndex = sFilterOneLine.IndexOf("#");
                    // For the sample line, the text before '#' trimmed gives the bare calc.exe
                    // path. A line such as "# ====" has '#' at index 0 and becomes empty. A path
                    // that itself contains '#' is cut at that character.
                    if (cmtIndex >= 0)
                        sFilterOneLine = sFilterOneLine.Substring(0, cmtIndex).Trim();

                    if (!string.IsNullOrWhiteSpace(sFilterOneLine))
                        this.sFilters.Add(sFilterOneLine);
                }
            }
        }

        /// <summary>
        /// 목록 내 선택된 항목 필터에 추가
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmAddFilter_Click(object sender, EventArgs e)
        {
            // MultiSelect is false in the designer, so the loop below handles at most one row.
            if (!HasSelectedItem()) return;

            StringBuilder strb = new StringBuilder();
            foreach(ListViewItem lvi in lvwMain.SelectedItems)
            {
                // The full process path is appended, which is the same form the start handler
                // compares against.
                strb.AppendLine(lvi.SubItems[CHName.Index].Text);
                // 목록 삭제
                lvi.Remove();
            }

            // 필터에 이름 추가
            using (System.IO.Stream sFileStream = new System.IO.FileStream(FilterFilePath, System.IO.FileMode.Append, System.IO.FileAccess.Write))
            using (System.IO.StreamWriter s = new System.IO.StreamWriter(sFileStream, System.Text.Encoding.Default))
            {
                s.Write(strb);
            }     
            // Reloading makes later start events for this path match the new line and skip the
            // log.
            ReloadFilter();
        }

        /// <summary>
        /// 목록에 새로운 항목 이름 복사
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiCopyName_Click(object sender, EventArgs e)
        {
            if (!HasSelectedItem()) return;

            StringBuilder sb = new StringBuilder();
            // Copies the full path column, one line per selected row.
            foreach (ListViewItem lvi in lvwMain.SelectedItems)
            {
                sb.AppendLine(lvi.SubItems[CHName.Index].Text);
            }

            try
            {
                // Clipboard access can fail while another program holds it, so errors are
                // swallowed and nothing is copied.
                Clipboard.Clear();
                Clipboard.SetText(sb.ToString());
            }
            catch (Exception )
            {
                
            }            
        }

        /// <summary>
        /// 목록에서 선택된 항목이 있는지 여부를 알려줌
        ///  true 인 경우 하나라도 항목을 선택했다는 뜻 
        /// </summary>
        /// <returns></returns>
        private bool HasSelectedItem()
        {
            // True when at least one row is selected. Both menu handlers return early otherwise.
            return LanneViaUtils.HasSelectedItem(lvwMain);
        }

        private void tsbFilter_Click(object sender, EventArgs e)
        {
            // The filter file opens in the shell's default editor. Edits apply only after
            // ReloadFilter runs again.
            System.Diagnostics.Process.Start(FilterFilePath);
        }
        #endregion

        /// <summary>
        /// 감시 예외 목록 파일을 생성합니다.
        /// </summary>
        private void CreateFilterFile()
        {
            // AppendLine is not used for the first text, so it ends without a newline and the next
            // comment line is joined onto it, which is harmless because both are comments.
            System.Text.StringBuilder filter = new StringBuilder("# 왓클린 - 프로세스 감시 예외 필터링 목록입니다. ");
            filter.AppendLine("# 하단 목록에 있는 프로세스는 감시 대상에서 제외됩니다.");
            filter.AppendLine("# 대소문자 구분 없으며 #(샵) 이후로는 설명을 적으셔도 됩니다. ");
            filter.AppendLine("#  ");
            filter.AppendLine("# ======== 하단 목록 (추가하시면 됩니다.)=============");
            // This line shows the format ReloadFilter expects: a full path, with an optional '#'
            // comment after it.
            filter.AppendLine("C:\\Windows\\system32\\calc.exe    # 계산기 실행시 로그에 기록하지 않게 합니다. (샘플)");
            
            // FileMode.Create would replace an existing file, but ReloadFilter calls this only
            // when the file is missing.
            using (System.IO.Stream sFileStream = new System.IO.FileStream(FilterFilePath, System.IO.FileMode.Create, System.IO.FileAccess.Write))
            using (System.IO.StreamWriter s = new System.IO.StreamWriter(sFileStream, System.Text.Encoding.Default))
            { 
                s.Write(filter.ToString());
            }     
        }
    }
}
