using System;
using System.Collections.Generic;

namespace LanneVia.Forms
{
    partial class FrmRecentDoc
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
            System.ComponentModel.ComponentResourceManager resources = 
            new System.ComponentModel.ComponentResourceManager( 
                typeof( FrmRecentDoc ) );
            this.tsMenu = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbRemoveOne = new System.Windows.Forms.ToolStripButton();
            this.tsbRemoveAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbOpenFolder = new System.Windows.Forms.ToolStripButton();
            this.m_ImgList = new System.Windows.Forms.ImageList( this.components );
            this.lvwRecentDoc = new SELRALINListView_.SELRALINListView();
            this.CHFileName = ((System.Windows.Forms.ColumnHeader)( new System.Windows.Forms.ColumnHeader() ));
            this.CHDate = ((System.Windows.Forms.ColumnHeader)( new System.Windows.Forms.ColumnHeader() ));
            this.CHRealName = ((System.Windows.Forms.ColumnHeader)( new System.Windows.Forms.ColumnHeader() ));
            this.tsMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsMenu
            this.tsMenu.AutoSize = false;
            this.tsMenu.Dock = System.Windows.Forms.DockStyle.None;
            this.tsMenu.Font = new System.Drawing.Font( "맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)( 129 )) );
            this.tsMenu.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator2,
            this.tsbRemoveOne,
            this.tsbRemoveAll,
            this.toolStripSeparator3,
            this.tsbOpenFolder} );
            this.tsMenu.Location = new System.Drawing.Point( 76, 244 );
            this.tsMenu.Name = "tsMenu";
            this.tsMenu.Size = new System.Drawing.Size( 715, 96 );
            this.tsMenu.TabIndex = 18;
            this.tsMenu.Text = "toolStrip1";
            this.tsMenu.Visible = false;
            // 
            // toolStripSeparator2
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size( 6, 96 );
            // 
            // tsbRemoveOne
            this.tsbRemoveOne.Image = global::LanneVia.Properties.Resources.delete_64x64;
            this.tsbRemoveOne.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRemoveOne.Name = "tsbRemoveOne";
            this.tsbRemoveOne.Size = new System.Drawing.Size( 35, 93 );
            this.tsbRemoveOne.Text = "제거";
            this.tsbRemoveOne.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbRemoveOne.ToolTipText = "선택된 문서 흔적 제거";
            this.tsbRemoveOne.Click += new System.EventHandler( this.tsbRemoveOne_Click );
            // 
            // tsbRemoveAll
            this.tsbRemoveAll.Image = global::LanneVia.Properties.Resources.blue_delete;
            this.tsbRemoveAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRemoveAll.Name = "tsbRemoveAll";
            this.tsbRemoveAll.Size = new System.Drawing.Size( 63, 93 );
            this.tsbRemoveAll.Text = "전체 제거";
            this.tsbRemoveAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbRemoveAll.ToolTipText = "모든 문서 흔적 제거";
            this.tsbRemoveAll.Click += new System.EventHandler( this.tsbRemoveAll_Click );
            // 
            // toolStripSeparator3
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size( 6, 96 );
            // 
            // tsbOpenFolder
            this.tsbOpenFolder.Image = ((System.Drawing.Image)( resources.GetObject( "tsbOpenFolder.Image" ) ));
            this.tsbOpenFolder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbOpenFolder.Name = "tsbOpenFolder";
            this.tsbOpenFolder.Size = new System.Drawing.Size( 63, 93 );
            this.tsbOpenFolder.Text = "폴더 열기";
            this.tsbOpenFolder.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbOpenFolder.ToolTipText = "최근 문서 흔적이 있는 폴더 열기";
            this.tsbOpenFolder.Click += new System.EventHandler( this.tsbDocOpenFolder_Click );
            // 
            // m_ImgList
            this.m_ImgList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.m_ImgList.ImageSize = new System.Drawing.Size( 16, 16 );
            this.m_ImgList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // lvwRecentDoc
            this.lvwRecentDoc.Anchor = ((System.Windows.Forms.AnchorStyles)( (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right) ) );
            this.lvwRecentDoc.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvwRecentDoc.BSortASC = true;
            this.lvwRecentDoc.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
            this.CHFileName,
            this.CHDate,
            this.CHRealName} );
            this.lvwRecentDoc.Font = new System.Drawing.Font( "굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)( 129 )) );
            this.lvwRecentDoc.ForeColor = System.Drawing.Color.Black;
            this.lvwRecentDoc.FullRowSelect = true;
            this.lvwRecentDoc.GridLines = true;
            this.lvwRecentDoc.GroupLabelText = "Group by :";
            this.lvwRecentDoc.HideSelection = false;
            this.lvwRecentDoc.ISortColumnIndex = 0;
            this.lvwRecentDoc.Location = new System.Drawing.Point( 28, 26 );
            this.lvwRecentDoc.Name = "lvwRecentDoc";
            this.lvwRecentDoc.ShowGroupLabel = false;
            this.lvwRecentDoc.Size = new System.Drawing.Size( 581, 177 );
            this.lvwRecentDoc.StateImageList = this.m_ImgList;
            this.lvwRecentDoc.TabIndex = 19;
            this.lvwRecentDoc.ToolStripImage = null;
            this.lvwRecentDoc.UseCompatibleStateImageBehavior = false;
            this.lvwRecentDoc.View = System.Windows.Forms.View.Details;
            this.lvwRecentDoc.VisibleTsMenu = false;
            this.lvwRecentDoc.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler( this.lvwRecentDoc_ItemSelectionChanged );
            this.lvwRecentDoc.KeyUp += new System.Windows.Forms.KeyEventHandler( this.lvwRecentDoc_KeyUp );
            // 
            // CHFileName
            this.CHFileName.Text = "파일명";
            this.CHFileName.Width = 200;
            // 
            // CHDate
            this.CHDate.Text = "최근 사용 날짜";
            this.CHDate.Width = 140;
            // 
            // CHRealName
            this.CHRealName.Text = "실제 파일명";
            this.CHRealName.Width = 200;
            // 
            // FrmRecentDoc
            this.AutoScaleDimensions = new System.Drawing.SizeF( 7F, 12F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 634, 412 );
            this.Controls.Add( this.lvwRecentDoc );
            this.Controls.Add( this.tsMenu );
            this.Name = "FrmRecentDoc";
            this.Text = "최근 문서";
            this.Load += new System.EventHandler( this.FrmRecentDoc_Load );
            this.tsMenu.ResumeLayout( false );
            this.tsMenu.PerformLayout();
            this.ResumeLayout( false );

        }

        #endregion

        public System.Windows.Forms.ToolStrip tsMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbRemoveOne;
        private System.Windows.Forms.ToolStripButton tsbRemoveAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tsbOpenFolder;
        private System.Windows.Forms.ImageList m_ImgList;
        private SELRALINListView_.SELRALINListView lvwRecentDoc;
        private System.Windows.Forms.ColumnHeader CHFileName;
        private System.Windows.Forms.ColumnHeader CHDate;
        private System.Windows.Forms.ColumnHeader CHRealName;
    }
}
