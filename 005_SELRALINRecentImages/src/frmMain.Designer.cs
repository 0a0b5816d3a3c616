using SELRALINListView_;

namespace SELRALINRecentImages
{
    partial class frmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.m_ImgList = new System.Windows.Forms.ImageList(this.components);
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.tsRefreshView = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsOpenFolder = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsRemoveOne = new System.Windows.Forms.ToolStripButton();
            this.tsRemoveAll = new System.Windows.Forms.ToolStripButton();
            this.tsbPreview = new System.Windows.Forms.ToolStripButton();
            this.tsbHidePreview = new System.Windows.Forms.ToolStripButton();
            this.tsbHomepage = new System.Windows.Forms.ToolStripButton();
            this.cmsProgramList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiUninstall = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOnlyRegistry = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRemoveForce = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiSearchNaver = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSearchGoogle = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiOpenFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCopyAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCopyName = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMain.SuspendLayout();
            this.cmsProgramList.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ImgList
            // 
            this.m_ImgList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.m_ImgList.ImageSize = new System.Drawing.Size(32, 32);
            this.m_ImgList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tsMain
            // 
            this.tsMain.Font = new System.Drawing.Font("Malgun Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tsMain.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsRefreshView,
            this.toolStripSeparator2,
            this.tsOpenFolder,
            this.toolStripSeparator1,
            this.tsRemoveOne,
            this.tsRemoveAll,
            this.tsbPreview,
            this.tsbHidePreview,
            this.tsbHomepage});
            this.tsMain.Location = new System.Drawing.Point(0, 0);
            this.tsMain.Name = "tsMain";
            this.tsMain.Size = new System.Drawing.Size(584, 54);
            this.tsMain.TabIndex = 20;
            this.tsMain.Text = "toolStrip1";
            // 
            // tsRefreshView
            // 
            this.tsRefreshView.Image = global::SELRALINRecentImages.Properties.Resources.refresh_red_32x32;
            this.tsRefreshView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsRefreshView.Name = "tsRefreshView";
            this.tsRefreshView.Size = new System.Drawing.Size(63, 51);
            this.tsRefreshView.Text = "새로 고침";
            this.tsRefreshView.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsRefreshView.ToolTipText = "새로고침 (F5)";
            this.tsRefreshView.Click += new System.EventHandler(this.tsRefreshView_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 54);
            // 
            // tsOpenFolder
            // 
            this.tsOpenFolder.Image = global::SELRALINRecentImages.Properties.Resources._1301056194_folderopen1_32x32;
            this.tsOpenFolder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsOpenFolder.Name = "tsOpenFolder";
            this.tsOpenFolder.Size = new System.Drawing.Size(63, 51);
            this.tsOpenFolder.Text = "폴더 열기";
            this.tsOpenFolder.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsOpenFolder.ToolTipText = "폴더 열기";
            this.tsOpenFolder.Click += new System.EventHandler(this.tsOpenFolder_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 54);
            // 
            // tsRemoveOne
            // 
            this.tsRemoveOne.Image = global::SELRALINRecentImages.Properties.Resources.button_cancel_32x32;
            this.tsRemoveOne.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsRemoveOne.Name = "tsRemoveOne";
            this.tsRemoveOne.Size = new System.Drawing.Size(63, 51);
            this.tsRemoveOne.Text = "선택 제거";
            this.tsRemoveOne.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsRemoveOne.ToolTipText = "선택된 문서 흔적 제거";
            this.tsRemoveOne.Visible = false;
            this.tsRemoveOne.Click += new System.EventHandler(this.tsRemoveOne_Click);
            // 
            // tsRemoveAll
            // 
            this.tsRemoveAll.Image = global::SELRALINRecentImages.Properties.Resources.CLOSE_32X32;
            this.tsRemoveAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsRemoveAll.Name = "tsRemoveAll";
            this.tsRemoveAll.Size = new System.Drawing.Size(63, 51);
            this.tsRemoveAll.Text = "전체 제거";
            this.tsRemoveAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsRemoveAll.ToolTipText = "이미지를 포함한 모든 문서 흔적을 제거합니다.";
            this.tsRemoveAll.Click += new System.EventHandler(this.tsRemoveAll_Click);
            // 
            // tsbPreview
            // 
            this.tsbPreview.Image = global::SELRALINRecentImages.Properties.Resources._1359040128_folder_close;
            this.tsbPreview.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPreview.Name = "tsbPreview";
            this.tsbPreview.Size = new System.Drawing.Size(55, 51);
            this.tsbPreview.Text = "보 이 기";
            this.tsbPreview.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbPreview.ToolTipText = "미리 보기를 봅니다.";
            this.tsbPreview.Visible = false;
            this.tsbPreview.Click += new System.EventHandler(this.tsbPreview_Click);
            // 
            // tsbHidePreview
            // 
            this.tsbHidePreview.Image = global::SELRALINRecentImages.Properties.Resources._1359040119_kde_folder_open;
            this.tsbHidePreview.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbHidePreview.Name = "tsbHidePreview";
            this.tsbHidePreview.Size = new System.Drawing.Size(55, 51);
            this.tsbHidePreview.Text = "숨 기 기";
            this.tsbHidePreview.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbHidePreview.ToolTipText = "미리 보기를 숨깁니다.";
            this.tsbHidePreview.Click += new System.EventHandler(this.tsbHidePreview_Click);
            // 
            // tsbHomepage
            // 
            this.tsbHomepage.Image = global::SELRALINRecentImages.Properties.Resources.HOMEPAGE_32x32;
            this.tsbHomepage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbHomepage.Name = "tsbHomepage";
            this.tsbHomepage.Size = new System.Drawing.Size(59, 51);
            this.tsbHomepage.Text = "홈페이지";
            this.tsbHomepage.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbHomepage.ToolTipText = "홈페이지를 방문합니다.";
            this.tsbHomepage.Click += new System.EventHandler(this.tsbHomepage_Click);
            // 
            // cmsProgramList
            // 
            this.cmsProgramList.BackColor = System.Drawing.SystemColors.Control;
            this.cmsProgramList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiUninstall,
            this.tsmiOnlyRegistry,
            this.tsmiRemoveForce,
            this.toolStripSeparator9,
            this.tsmiSearchNaver,
            this.tsmiSearchGoogle,
            this.toolStripSeparator3,
            this.tsmiOpenFolder,
            this.tsmiCopyAll,
            this.tsmiCopyName});
            this.cmsProgramList.Name = "cmsProgramList";
            this.cmsProgramList.Size = new System.Drawing.Size(205, 192);
            // 
            // tsmiUninstall
            // 
            this.tsmiUninstall.Image = ((System.Drawing.Image)(resources.GetObject("tsmiUninstall.Image")));
            this.tsmiUninstall.Name = "tsmiUninstall";
            this.tsmiUninstall.Size = new System.Drawing.Size(204, 22);
            this.tsmiUninstall.Text = "프로그램 제거(Uninstall)";
            // 
            // tsmiOnlyRegistry
            // 
            this.tsmiOnlyRegistry.Image = ((System.Drawing.Image)(resources.GetObject("tsmiOnlyRegistry.Image")));
            this.tsmiOnlyRegistry.Name = "tsmiOnlyRegistry";
            this.tsmiOnlyRegistry.Size = new System.Drawing.Size(204, 22);
            this.tsmiOnlyRegistry.Text = "목록 제거";
            // 
            // tsmiRemoveForce
            // 
            this.tsmiRemoveForce.Enabled = false;
            this.tsmiRemoveForce.Image = ((System.Drawing.Image)(resources.GetObject("tsmiRemoveForce.Image")));
            this.tsmiRemoveForce.Name = "tsmiRemoveForce";
            this.tsmiRemoveForce.Size = new System.Drawing.Size(204, 22);
            this.tsmiRemoveForce.Text = "삭제툴로 완전히 제거";
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(201, 6);
            // 
            // tsmiSearchNaver
            // 
            this.tsmiSearchNaver.Name = "tsmiSearchNaver";
            this.tsmiSearchNaver.Size = new System.Drawing.Size(204, 22);
            this.tsmiSearchNaver.Text = "네이버에서 검색";
            // 
            // tsmiSearchGoogle
            // 
            this.tsmiSearchGoogle.Name = "tsmiSearchGoogle";
            this.tsmiSearchGoogle.Size = new System.Drawing.Size(204, 22);
            this.tsmiSearchGoogle.Text = "구글에서 검색";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(201, 6);
            // 
            // tsmiOpenFolder
            // 
            this.tsmiOpenFolder.Image = ((System.Drawing.Image)(resources.GetObject("tsmiOpenFolder.Image")));
            this.tsmiOpenFolder.Name = "tsmiOpenFolder";
            this.tsmiOpenFolder.Size = new System.Drawing.Size(204, 22);
            this.tsmiOpenFolder.Text = "폴더 열기";
            // 
            // tsmiCopyAll
            // 
            this.tsmiCopyAll.Image = ((System.Drawing.Image)(resources.GetObject("tsmiCopyAll.Image")));
            this.tsmiCopyAll.Name = "tsmiCopyAll";
            this.tsmiCopyAll.Size = new System.Drawing.Size(204, 22);
            this.tsmiCopyAll.Text = "모두 복사";
            // 
            // tsmiCopyName
            // 
            this.tsmiCopyName.Image = ((System.Drawing.Image)(resources.GetObject("tsmiCopyName.Image")));
            this.tsmiCopyName.Name = "tsmiCopyName";
            this.tsmiCopyName.Size = new System.Drawing.Size(204, 22);
            this.tsmiCopyName.Text = "이름만 복사";
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 442);
            this.Controls.Add(this.tsMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(600, 480);
            this.Name = "frmMain";
            this.Text = "최근 이미지 흔적 관리 -  왓클린 ( .NET Framework 4.0)";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.Shown += new System.EventHandler(this.frmMain_Shown);
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.cmsProgramList.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ImageList m_ImgList;
        public System.Windows.Forms.ToolStrip tsMain;
        public System.Windows.Forms.ToolStripButton tsRefreshView;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsOpenFolder;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsRemoveOne;
        private System.Windows.Forms.ToolStripButton tsRemoveAll;
        private System.Windows.Forms.ContextMenuStrip cmsProgramList;
        private System.Windows.Forms.ToolStripMenuItem tsmiUninstall;
        private System.Windows.Forms.ToolStripMenuItem tsmiOnlyRegistry;
        private System.Windows.Forms.ToolStripMenuItem tsmiRemoveForce;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem tsmiSearchNaver;
        private System.Windows.Forms.ToolStripMenuItem tsmiSearchGoogle;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem tsmiOpenFolder;
        private System.Windows.Forms.ToolStripMenuItem tsmiCopyAll;
        private System.Windows.Forms.ToolStripMenuItem tsmiCopyName;
        private System.Windows.Forms.ToolStripButton tsbPreview;
        private System.Windows.Forms.ToolStripButton tsbHidePreview;
        private System.Windows.Forms.ToolStripButton tsbHomepage;
        private ColHeader CHFileName;
        private ColHeader CHLocation;
        private ColHeader CHLastDate;
        private ColHeader CHPublisher;
        public ColHeader CHInstallDate;
    }
}
