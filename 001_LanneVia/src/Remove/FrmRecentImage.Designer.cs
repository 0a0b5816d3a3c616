namespace LanneVia.Remove
{
    partial class FrmRecentImage
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRecentImage));
            this.imageListIEMain = new System.Windows.Forms.ImageList(this.components);
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsOpenFolder = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsRemoveOne = new System.Windows.Forms.ToolStripButton();
            this.tsRemoveAll = new System.Windows.Forms.ToolStripButton();
            this.lvwMain = new SELRALINListView_.SELRALINListView();
            this.CHName = new System.Windows.Forms.ColumnHeader();
            this.CHFileFullName = new System.Windows.Forms.ColumnHeader();
            this.CHKeyName = new System.Windows.Forms.ColumnHeader();
            this.CHID = new System.Windows.Forms.ColumnHeader();
            this.tsMain.SuspendLayout();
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
            // tsMain
            // 
            this.tsMain.AutoSize = false;
            this.tsMain.Dock = System.Windows.Forms.DockStyle.None;
            this.tsMain.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator2,
            this.tsOpenFolder,
            this.toolStripSeparator1,
            this.tsRemoveOne,
            this.tsRemoveAll});
            this.tsMain.Location = new System.Drawing.Point(-6, 181);
            this.tsMain.Name = "tsMain";
            this.tsMain.Size = new System.Drawing.Size(647, 50);
            this.tsMain.TabIndex = 20;
            this.tsMain.Text = "toolStrip1";
            this.tsMain.Visible = false;
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 50);
            // 
            // tsOpenFolder
            // 
            this.tsOpenFolder.Image = ((System.Drawing.Image)(resources.GetObject("tsOpenFolder.Image")));
            this.tsOpenFolder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsOpenFolder.Name = "tsOpenFolder";
            this.tsOpenFolder.Size = new System.Drawing.Size(59, 47);
            this.tsOpenFolder.Text = "폴더열기";
            this.tsOpenFolder.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsOpenFolder.ToolTipText = "폴더 열기";
            this.tsOpenFolder.Click += new System.EventHandler(this.tsOpenFolder_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 50);
            // 
            // tsRemoveOne
            // 
            this.tsRemoveOne.Image = global::LanneVia.Properties.Resources.delete_64x64;
            this.tsRemoveOne.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsRemoveOne.Name = "tsRemoveOne";
            this.tsRemoveOne.Size = new System.Drawing.Size(63, 47);
            this.tsRemoveOne.Text = "제거 하기";
            this.tsRemoveOne.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsRemoveOne.ToolTipText = "선택된 문서 흔적 제거";
            this.tsRemoveOne.Click += new System.EventHandler(this.tsRemoveOne_Click);
            // 
            // tsRemoveAll
            // 
            this.tsRemoveAll.Image = global::LanneVia.Properties.Resources.blue_delete;
            this.tsRemoveAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsRemoveAll.Name = "tsRemoveAll";
            this.tsRemoveAll.Size = new System.Drawing.Size(63, 47);
            this.tsRemoveAll.Text = "전체 제거";
            this.tsRemoveAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsRemoveAll.ToolTipText = "모든 문서 흔적 제거";
            this.tsRemoveAll.Click += new System.EventHandler(this.tsRemoveAll_Click);
            // 
            // lvwMain
            // 
            this.lvwMain.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lvwMain.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvwMain.BSortASC = true;
            this.lvwMain.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.CHName,
            this.CHFileFullName,
            this.CHKeyName,
            this.CHID});
            this.lvwMain.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lvwMain.ForeColor = System.Drawing.Color.Black;
            this.lvwMain.FullRowSelect = true;
            this.lvwMain.GridLines = true;
            this.lvwMain.GroupLabelText = "Group by :";
            this.lvwMain.HideSelection = false;
            this.lvwMain.ISortColumnIndex = 0;
            this.lvwMain.LabelEdit = true;
            this.lvwMain.Location = new System.Drawing.Point(36, 30);
            this.lvwMain.Name = "lvwMain";
            this.lvwMain.ShowGroupLabel = false;
            this.lvwMain.Size = new System.Drawing.Size(256, 142);
            this.lvwMain.TabIndex = 21;
            this.lvwMain.ToolStripImage = null;
            this.lvwMain.UseCompatibleStateImageBehavior = false;
            this.lvwMain.View = System.Windows.Forms.View.Details;
            this.lvwMain.VisibleTsMenu = false;
            this.lvwMain.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lvwMain_ItemSelectionChanged);
            this.lvwMain.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lvwMain_KeyUp);
            this.lvwMain.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvwMain_MouseDoubleClick);
            // 
            // CHName
            // 
            this.CHName.Text = "파일명";
            this.CHName.Width = 179;
            // 
            // CHFileFullName
            // 
            this.CHFileFullName.Text = "파일 경로";
            this.CHFileFullName.Width = 100;
            // 
            // CHKeyName
            // 
            this.CHKeyName.Text = "흔적 경로";
            this.CHKeyName.Width = 100;
            // 
            // CHID
            // 
            this.CHID.Text = "ID";
            // 
            // FrmRecentImage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(634, 412);
            this.Controls.Add(this.lvwMain);
            this.Controls.Add(this.tsMain);
            this.Name = "FrmRecentImage";
            this.Text = "FrmRecentImage";
            this.Load += new System.EventHandler(this.FrmRecentImage_Load);
            this.Shown += new System.EventHandler(this.FrmRecentImage_Shown);
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList imageListIEMain;
        public System.Windows.Forms.ToolStrip tsMain;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsOpenFolder;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsRemoveOne;
        private System.Windows.Forms.ToolStripButton tsRemoveAll;
        private SELRALINListView_.SELRALINListView lvwMain;
        private System.Windows.Forms.ColumnHeader CHName;
        private System.Windows.Forms.ColumnHeader CHFileFullName;
        private System.Windows.Forms.ColumnHeader CHKeyName;
        private System.Windows.Forms.ColumnHeader CHID;
    }
}
