using System;
using System.Windows.Forms;

namespace LanneVia.Controls
{
    /// <summary>
    /// 최근 실행(RunMRU) 목록. 툴바(tsRecentRun)는 메인 창이 자기 툴바 자리에 올린다.
    /// </summary>
    public class RecentRun : UserControl, IRefreshView
    {
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.ToolStrip tsRecentRun;
        private System.Windows.Forms.ToolStripButton tsbRefreshView;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbRemoveOne;
        private System.Windows.Forms.ToolStripButton tsbRemoveAll;
        private SELRALINListView_.SELRALINListView lvwRecentRun;
        private System.Windows.Forms.ColumnHeader CHCommand;
        private System.Windows.Forms.ColumnHeader CHKeyName;

        private SELRALINRecentRuns m_recentRuns = new SELRALINRecentRuns();

        public RecentRun()
        {
            InitializeComponent();
            lvwRecentRun.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// 다시 읽어 목록을 채운다. 선택이 없어지므로 선택 제거는 꺼진다.
        /// </summary>
        public void RefreshView()
        {
            m_recentRuns.ReLoad();
            m_recentRuns.ToListViewItems(lvwRecentRun);
            tsbRemoveOne.Enabled = false;
            tsbRemoveAll.Enabled = m_recentRuns.Count > 0;
        }

        private void tsbRefreshView_Click(object sender, EventArgs e)
        {
            RefreshView();
        }

        /// <summary>
        /// 선택된 행마다 그 키 이름의 값을 지운 뒤 한 번 새로 그린다.
        /// </summary>
        private void tsbRemoveOne_Click(object sender, EventArgs e)
        {
            if (lvwRecentRun.SelectedItems.Count < 1) return;
            foreach (ListViewItem item in lvwRecentRun.SelectedItems)
            {
                m_recentRuns.RemoveFile(item.SubItems[CHKeyName.Index].Text);
            }
            RefreshView();
        }

        private void tsbRemoveAll_Click(object sender, EventArgs e)
        {
            m_recentRuns.RemoveAll();
            RefreshView();
        }

        private void lvwRecentRun_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            tsbRemoveOne.Enabled = lvwRecentRun.SelectedItems.Count > 0;
        }

        private void lvwRecentRun_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                RefreshView();
            }
            else if (e.KeyCode == Keys.Delete)
            {
                tsbRemoveOne.PerformClick();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            tsRecentRun = new System.Windows.Forms.ToolStrip();
            tsbRefreshView = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            tsbRemoveOne = new System.Windows.Forms.ToolStripButton();
            tsbRemoveAll = new System.Windows.Forms.ToolStripButton();
            lvwRecentRun = new SELRALINListView_.SELRALINListView();
            CHCommand = new System.Windows.Forms.ColumnHeader();
            CHKeyName = new System.Windows.Forms.ColumnHeader();
            tsRecentRun.SuspendLayout();
            SuspendLayout();
            // 
            // tsRecentRun
            // 
            tsRecentRun.AutoSize = false;
            tsRecentRun.Dock = System.Windows.Forms.DockStyle.None;
            tsRecentRun.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            tsRecentRun.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            tsbRefreshView,
            toolStripSeparator1,
            tsbRemoveOne,
            tsbRemoveAll});
            tsRecentRun.Location = new System.Drawing.Point(0, 300);
            tsRecentRun.Name = "tsRecentRun";
            tsRecentRun.Size = new System.Drawing.Size(600, 50);
            tsRecentRun.TabIndex = 20;
            tsRecentRun.Visible = false;
            // 
            // tsbRefreshView
            // 
            tsbRefreshView.Name = "tsbRefreshView";
            tsbRefreshView.Text = "새로 고침";
            tsbRefreshView.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            tsbRefreshView.ToolTipText = "최근 실행 목록 다시 읽기 (F5)";
            tsbRefreshView.Click += new System.EventHandler(tsbRefreshView_Click);
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // tsbRemoveOne
            // 
            tsbRemoveOne.Image = global::LanneVia.Properties.Resources.delete_64x64;
            tsbRemoveOne.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbRemoveOne.Name = "tsbRemoveOne";
            tsbRemoveOne.Text = "제거 하기";
            tsbRemoveOne.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            tsbRemoveOne.ToolTipText = "선택된 실행 흔적 제거";
            tsbRemoveOne.Click += new System.EventHandler(tsbRemoveOne_Click);
            // 
            // tsbRemoveAll
            // 
            tsbRemoveAll.Image = global::LanneVia.Properties.Resources.blue_delete;
            tsbRemoveAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbRemoveAll.Name = "tsbRemoveAll";
            tsbRemoveAll.Text = "전체 제거";
            tsbRemoveAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            tsbRemoveAll.ToolTipText = "모든 실행 흔적 제거";
            tsbRemoveAll.Click += new System.EventHandler(tsbRemoveAll_Click);
            // 
            // lvwRecentRun
            // 
            lvwRecentRun.BorderStyle = System.Windows.Forms.BorderStyle.None;
            lvwRecentRun.BSortASC = true;
            lvwRecentRun.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            CHCommand,
            CHKeyName});
            lvwRecentRun.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            lvwRecentRun.FullRowSelect = true;
            lvwRecentRun.GridLines = true;
            lvwRecentRun.HideSelection = false;
            lvwRecentRun.ISortColumnIndex = 0;
            lvwRecentRun.Location = new System.Drawing.Point(0, 0);
            lvwRecentRun.Name = "lvwRecentRun";
            lvwRecentRun.Size = new System.Drawing.Size(600, 290);
            lvwRecentRun.TabIndex = 21;
            lvwRecentRun.UseCompatibleStateImageBehavior = false;
            lvwRecentRun.View = System.Windows.Forms.View.Details;
            lvwRecentRun.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(lvwRecentRun_ItemSelectionChanged);
            lvwRecentRun.KeyUp += new System.Windows.Forms.KeyEventHandler(lvwRecentRun_KeyUp);
            // 
            // CHCommand
            // 
            CHCommand.Text = "명령";
            CHCommand.Width = 400;
            // 
            // CHKeyName
            // 
            CHKeyName.Text = "키 이름";
            CHKeyName.Width = 100;
            // 
            // RecentRun
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(lvwRecentRun);
            Controls.Add(tsRecentRun);
            Name = "RecentRun";
            Size = new System.Drawing.Size(600, 350);
            tsRecentRun.ResumeLayout(false);
            tsRecentRun.PerformLayout();
            ResumeLayout(false);
        }
        #endregion
    }
}
