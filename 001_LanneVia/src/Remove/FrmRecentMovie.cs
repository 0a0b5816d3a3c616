/*
 * Shows the recently played movies held by a SELRALINRecentMovies object and lets the user open an
 * entry's folder or remove one or all entries. Every change ends in RefreshMovieHistory, which
 * rebuilds the list from that object and resets the toolbar buttons. Selection changes then turn
 * the buttons that act on a selection back on. Keys and double-click on the list reuse the same
 * paths as the toolbar buttons. A timer runs from construction and, while the checkbox is ticked,
 * blanks a per-user registry value of the media player; the checkbox state is stored back into the
 * same recent-movies object.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using LanneVia.Forms;

namespace LanneVia.Remove
{
    public class FrmRecentMovie : BasicForm, ILanneViaPageHelpInfo, IFormInfo, IRefreshView
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ImageList imageListIEMain;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.CheckBox chbGomPlayerClear;
        private SELRALINListView_.SELRALINListView lvwRecentMovie;
        private System.Windows.Forms.ColumnHeader CHName;
        private System.Windows.Forms.ColumnHeader CHFolderName;
        private System.Windows.Forms.ColumnHeader CHKeyName;
        private System.Windows.Forms.ColumnHeader CHID;
        private System.Windows.Forms.ImageList m_ImgList;
        public System.Windows.Forms.ToolStrip tsRecentMovie;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsRecentMovieOpenFolder;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsRecentMovieRemoveOne;
        private System.Windows.Forms.ToolStripButton tsRecentMovieRemoveAll;
        private System.Windows.Forms.Timer tmrGomPlayerClear;

        /// <summary>
        /// Created by the field initializer, so it already exists when the constructors read its
        /// auto-clear flag and when the Load handler rebuilds the list.
        /// </summary>
        private SELRALINRecentMovies m_recentMovies = new SELRALINRecentMovies();

        /// <summary>
        /// 기본값 입니다. 
        /// </summary>
        public FrmRecentMovie()
        {
            this.InitializeComponent();
            // The change handler is wired in InitializeComponent, so if the stored flag is true,
            // setting Checked fires it and writes the same value straight back.
            this.chbGomPlayerClear.Checked = m_recentMovies.BAutoClearGomPlayerHistory;
        }

        /// <summary>
        /// Registers with the observer and the page list before building controls, so the page is
        /// known by its page name from the start.
        /// </summary>
        public FrmRecentMovie(Subject _forminfo, Dictionary<PageName, BasicForm> _formList, IFormFunc _func)
            : base(_forminfo)
        {
            _forminfo.AddObserver(this.oPageName, this);
            // Dictionary.Add throws if this page name is already a key, so only one page of this
            // kind can be added to the same list.
            _formList.Add(this.oPageName, this);
            this.InitializeComponent();

            this.InitComponent();
            // Filling the form replaces the fixed location and size the designer gives the list.
            this.lvwRecentMovie.Dock = DockStyle.Fill;
            _func.Init(this);

            Console.WriteLine(this.Name);
                       
        }

        private void FrmRecentMovie_Load(object sender, EventArgs e)
        {
            // The list is first filled when the form loads, not at construction.
            this.RefreshView();
        }


        #region console g5 recent
        /// <summary>
        /// Every ten seconds, while the box is checked, the player's last-folder value is
        /// overwritten with an empty string, so it is cleared again after each new playback.
        /// </summary>
        private void tmrGomPlayerClear_Tick(object sender, EventArgs e)
        {
            if (chbGomPlayerClear.Checked)
            {
                SELRALINRegUtil.SetValue("HKCU", @"Software\GRETECH\GomPlayer\OPTION", "sRecentFolder", "");
            }
        }
        #endregion


        private void tsRecentMovieRefreshView_Click(object sender, EventArgs e)
        {
            RefreshMovieHistory();
        }

        #region RefreshView interface

        /// <summary>
        /// IREFreshView 함수를 재정의함
        /// </summary>
        public void RefreshView()
        {
            // Entry point for callers outside the form through IRefreshView; it does the same
            // rebuild as F5 on the list.
            this.RefreshMovieHistory();
        }

        #endregion RefreshView interface

        // 폴더열기
        private void tsRecentMovieOpenFolder_Click(object sender, EventArgs e)
        {
            OpenSelectingFolder();
        }

        /// <summary>
        /// The ID column holds the entry index; it is parsed as a 16-bit number, so text outside
        /// that range throws.
        /// </summary>
        private void tsRecentMovieRemoveOne_Click(object sender, EventArgs e)
        {
            if (lvwRecentMovie.SelectedItems.Count < 1)
                return;

            // Entries are removed one by one in selection order, each by its stored ID, before the
            // list is rebuilt.
            foreach (ListViewItem lvi in lvwRecentMovie.SelectedItems)
            {
                // CHID is the fourth column added, so its Index is 3; an ID text of "7" calls
                // RemoveAt(7) on the recent-movies object.
                m_recentMovies.RemoveAt(Convert.ToInt16(lvi.SubItems[this.CHID.Index].Text));
            }
            RefreshMovieHistory();
        }

        private void tsRecentMovieRemoveAll_Click(object sender, EventArgs e)
        {
            // Everything is removed at once, and the rebuild that follows sets the remove-all
            // button from the new count.
            m_recentMovies.RemoveAll();
            RefreshMovieHistory();
        }

        #region 폴더 열기
        /// <summary>
        /// Each selected row's folder column is opened with the shell; a folder that no longer
        /// exists is ignored.
        /// </summary>
        private void OpenSelectingFolder()
        {
            if (lvwRecentMovie.SelectedItems.Count < 1)
                return;

            foreach (ListViewItem lvi in lvwRecentMovie.SelectedItems)
            {
                try
                {
                    // CHFolderName is the second column, so the path comes from SubItems[1]; with
                    // several rows selected, one start call is made per row.
                    Process.Start(lvi.SubItems[this.CHFolderName.Index].Text);
                }
                catch
                {
                    // 폴더가 없으므로 일단 무시한다.
                }
            }
        }
        #endregion 폴더 열기




        /// <summary>
        /// List View를 새로 그릴때 사용.
        /// </summary>
        public void RefreshMovieHistory()
        {
            // Rebuilding the list clears the selection, so the buttons that need a selection are
            // disabled until one is made again.
            m_recentMovies.ToListViewItems(lvwRecentMovie);

            tsRecentMovieRemoveOne.Enabled = false;
            tsRecentMovieOpenFolder.Enabled = false;
            // Remove-all is offered only when there is at least one entry.
            tsRecentMovieRemoveAll.Enabled = (m_recentMovies.Count > 0) ? true : false;
        }

        #region 리스트뷰에 아이템이 선택되었을때, 버튼 활성화

        /// <summary>
        /// 선택되는 아이템이 변경되면 버튼 활성화 시키기
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvwRecentMovie_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // The event fires once for each item whose state changes, so the count is read from
            // the list rather than from e, which gives the selection after the change.
            tsRecentMovieRemoveOne.Enabled = (lvwRecentMovie.SelectedItems.Count > 0) ? true : false;
            tsRecentMovieOpenFolder.Enabled = (lvwRecentMovie.SelectedItems.Count > 0) ? true : false;
        }

        /// <summary>
        /// 키이벤트 세팅(F5 : 리프레시, DEL : 문서흔적 지우기 , ENTER : 폴더 열기)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvwRecentMovie_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyUp is handled, so each action runs once when the key is released rather than
            // repeating while it is held.
            if (e.KeyCode == Keys.F5)
            {
                this.RefreshMovieHistory();
            }
            else if (e.KeyCode == Keys.Delete)
            {
                // Delete goes through the button so it gets the same selection check and refresh.
                tsRecentMovieRemoveOne.PerformClick();
            }
            else if (e.KeyCode == Keys.Return)
            {
                OpenSelectingFolder();
            }

        }
        #endregion

        private void lvwRecentMovie_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-click acts on the whole selection, the same as Enter and the folder button.
            OpenSelectingFolder();
        }

        /// <summary>
        /// Stores the checkbox state so the auto-clear choice persists beyond this form.
        /// </summary>
        private void chbGomPlayerClear_CheckedChanged(object sender, EventArgs e)
        {
            m_recentMovies.BAutoClearGomPlayerHistory = chbGomPlayerClear.Checked;
        }

        #region IShowBottomInterface
        /// <summary>
        /// 이 페이지를 상속 받을 때에는 반드시 해당 하단 판넬을 제공 해야 한다.
        /// </summary>
        public bool IsShowBottomPanel
        {
            // This page asks for no bottom panel.
            get { return false; }
        }
        #endregion IShowBottomInterface

        #region LanneViaPageHelpInfomation
        // 멤버변수를 읽기전용으로...
        public string Title
        {
            get { return "최근 동영상"; }
        }

        public string HelpURL
        {
            get { return ""; }
        }

        public string Description
        {
            get { return "최근 사용 동영상을 관리합니다. "; }
        }

        public ToolStrip TsMenu
        {
            // The toolbar is created hidden and undocked on this form; its buttons are reached
            // through this property.
            get { return this.tsRecentMovie; }
        }


        public PageName oPageName
        {
            // Fixed key the constructor uses to register the page with the observer and in the
            // page list.
            get { return PageName.Remove_Movies; }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // The container owns both image lists, the tooltip and the timer, so disposing it
                // also stops the timer and no tick runs after the form is gone.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the controls and wires every event handler. The timer is enabled here with a
        /// 10000 ms interval, so ticks start once a message loop runs. The checkbox and toolbar are
        /// created hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRecentMovie));
            this.imageListIEMain = new System.Windows.Forms.ImageList(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.chbGomPlayerClear = new System.Windows.Forms.CheckBox();
            this.lvwRecentMovie = new SELRALINListView_.SELRALINListView();
            this.CHName = new System.Windows.Forms.ColumnHeader();
            this.CHFolderName = new System.Windows.Forms.ColumnHeader();
            this.CHKeyName = new System.Windows.Forms.ColumnHeader();
            this.CHID = new System.Windows.Forms.ColumnHeader();
            this.m_ImgList = new System.Windows.Forms.ImageList(this.components);
            this.tsRecentMovie = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsRecentMovieOpenFolder = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsRecentMovieRemoveOne = new System.Windows.Forms.ToolStripButton();
            this.tsRecentMovieRemoveAll = new System.Windows.Forms.ToolStripButton();
            this.tmrGomPlayerClear = new System.Windows.Forms.Timer(this.components);
            this.tsRecentMovie.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageListIEMain
            // 
            this.imageListIEMain.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListIEMain.ImageStream")));
            this.imageListIEMain.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListIEMain.Images.SetKeyName(0, "address-book-edit.png");
            this.imageListIEMain.Images.SetKeyName(1, "history.png");
            this.imageListIEMain.Images.SetKeyName(2, "1301024202_cookie.png");
            this.imageListIEMain.Images.SetKeyName(3, "1301024250_Internet.png");
            this.imageListIEMain.Images.SetKeyName(4, "1301285188_Gnome-Help-Browser-32.png");
            this.imageListIEMain.Images.SetKeyName(5, "1301024278_configure-toolbars.png");
            this.imageListIEMain.Images.SetKeyName(6, "1301024301_gnome-control-center.png");
            this.imageListIEMain.Images.SetKeyName(7, "1301285458_video.png");
            this.imageListIEMain.Images.SetKeyName(8, "1301285497_animation.png");
            // 
            // chbGomPlayerClear
            // 
            this.chbGomPlayerClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chbGomPlayerClear.AutoSize = true;
            this.chbGomPlayerClear.Location = new System.Drawing.Point(2, 393);
            this.chbGomPlayerClear.Name = "chbGomPlayerClear";
            this.chbGomPlayerClear.Size = new System.Drawing.Size(232, 16);
            this.chbGomPlayerClear.TabIndex = 36;
            this.chbGomPlayerClear.Text = "자동으로 곰플레이어 최근 흔적 없애기";
            this.toolTip1.SetToolTip(this.chbGomPlayerClear, "곰플레이어는 마지막 재생한 파일의 폴더 흔적이 남는데,\r\n그 흔적을 자동으로 없애줍니다.");
            this.chbGomPlayerClear.UseVisualStyleBackColor = true;
            this.chbGomPlayerClear.Visible = false;
            this.chbGomPlayerClear.CheckedChanged += new System.EventHandler(this.chbGomPlayerClear_CheckedChanged);
            // 
            // lvwRecentMovie
            // 
            this.lvwRecentMovie.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lvwRecentMovie.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvwRecentMovie.BSortASC = true;
            this.lvwRecentMovie.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.CHName,
            this.CHFolderName,
            this.CHKeyName,
            this.CHID});
            this.lvwRecentMovie.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lvwRecentMovie.ForeColor = System.Drawing.Color.Black;
            this.lvwRecentMovie.FullRowSelect = true;
            this.lvwRecentMovie.GridLines = true;
            this.lvwRecentMovie.GroupLabelText = "Group by :";
            this.lvwRecentMovie.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvwRecentMovie.HideSelection = false;
            this.lvwRecentMovie.ISortColumnIndex = 0;
            this.lvwRecentMovie.LabelEdit = true;
            this.lvwRecentMovie.Location = new System.Drawing.Point(2, 2);
            this.lvwRecentMovie.Name = "lvwRecentMovie";
            this.lvwRecentMovie.ShowGroupLabel = false;
            this.lvwRecentMovie.Size = new System.Drawing.Size(629, 385);
            this.lvwRecentMovie.StateImageList = this.m_ImgList;
            this.lvwRecentMovie.TabIndex = 34;
            this.lvwRecentMovie.ToolStripImage = null;
            this.lvwRecentMovie.TsMenu = this.tsRecentMovie;
            this.lvwRecentMovie.UseCompatibleStateImageBehavior = false;
            this.lvwRecentMovie.View = System.Windows.Forms.View.Details;
            this.lvwRecentMovie.VisibleTsMenu = false;
            this.lvwRecentMovie.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lvwRecentMovie_ItemSelectionChanged);
            this.lvwRecentMovie.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lvwRecentMovie_KeyUp);
            this.lvwRecentMovie.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvwRecentMovie_MouseDoubleClick);
            // 
            // CHName
            // 
            this.CHName.Text = "경로";
            this.CHName.Width = 458;
            // 
            // CHFolderName
            // 
            this.CHFolderName.Text = "폴더명";
            this.CHFolderName.Width = 100;
            // 
            // CHKeyName
            // 
            this.CHKeyName.Text = "키명";
            this.CHKeyName.Width = 100;
            // 
            // CHID
            // 
            this.CHID.Text = "ID";
            // 
            // m_ImgList
            // 
            this.m_ImgList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.m_ImgList.ImageSize = new System.Drawing.Size(1, 16);
            this.m_ImgList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tsRecentMovie
            // 
            this.tsRecentMovie.AutoSize = false;
            this.tsRecentMovie.Dock = System.Windows.Forms.DockStyle.None;
            this.tsRecentMovie.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tsRecentMovie.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator2,
            this.tsRecentMovieOpenFolder,
            this.toolStripSeparator1,
            this.tsRecentMovieRemoveOne,
            this.tsRecentMovieRemoveAll});
            this.tsRecentMovie.Location = new System.Drawing.Point(-6, 66);
            this.tsRecentMovie.Name = "tsRecentMovie";
            this.tsRecentMovie.Size = new System.Drawing.Size(647, 50);
            this.tsRecentMovie.TabIndex = 35;
            this.tsRecentMovie.Text = "toolStrip1";
            this.tsRecentMovie.Visible = false;
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 50);
            // 
            // tsRecentMovieOpenFolder
            // 
            this.tsRecentMovieOpenFolder.Image = ((System.Drawing.Image)(resources.GetObject("tsRecentMovieOpenFolder.Image")));
            this.tsRecentMovieOpenFolder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsRecentMovieOpenFolder.Name = "tsRecentMovieOpenFolder";
            this.tsRecentMovieOpenFolder.Size = new System.Drawing.Size(63, 47);
            this.tsRecentMovieOpenFolder.Text = "폴더 열기";
            this.tsRecentMovieOpenFolder.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsRecentMovieOpenFolder.Click += new System.EventHandler(this.tsRecentMovieOpenFolder_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 50);
            // 
            // tsRecentMovieRemoveOne
            // 
            this.tsRecentMovieRemoveOne.Image = global::LanneVia.Properties.Resources.delete_64x64;
            this.tsRecentMovieRemoveOne.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsRecentMovieRemoveOne.Name = "tsRecentMovieRemoveOne";
            this.tsRecentMovieRemoveOne.Size = new System.Drawing.Size(63, 47);
            this.tsRecentMovieRemoveOne.Text = "제거 하기";
            this.tsRecentMovieRemoveOne.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsRecentMovieRemoveOne.ToolTipText = "선택된 문서 흔적 제거";
            this.tsRecentMovieRemoveOne.Click += new System.EventHandler(this.tsRecentMovieRemoveOne_Click);
            // 
            // tsRecentMovieRemoveAll
            // 
            this.tsRecentMovieRemoveAll.Image = global::LanneVia.Properties.Resources.blue_delete;
            this.tsRecentMovieRemoveAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsRecentMovieRemoveAll.Name = "tsRecentMovieRemoveAll";
            this.tsRecentMovieRemoveAll.Size = new System.Drawing.Size(63, 47);
            this.tsRecentMovieRemoveAll.Text = "전체 제거";
            this.tsRecentMovieRemoveAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsRecentMovieRemoveAll.ToolTipText = "모든 문서 흔적 제거";
            this.tsRecentMovieRemoveAll.Click += new System.EventHandler(this.tsRecentMovieRemoveAll_Click);
            // 
            // tmrGomPlayerClear
            // 
            this.tmrGomPlayerClear.Enabled = true;
            this.tmrGomPlayerClear.Interval = 10000;
            this.tmrGomPlayerClear.Tick += new System.EventHandler(this.tmrGomPlayerClear_Tick);
            // 
            // FrmRecentMovie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(634, 412);
            this.Controls.Add(this.tsRecentMovie);
            this.Controls.Add(this.chbGomPlayerClear);
            this.Controls.Add(this.lvwRecentMovie);
            this.Name = "FrmRecentMovie";
            this.Text = "FrmRecentMovie";
            this.Load += new System.EventHandler(this.FrmRecentMovie_Load);
            this.tsRecentMovie.ResumeLayout(false);
            this.tsRecentMovie.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
