using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace LanneVia.Forms
{
	public class FrmManagerPC : BasicForm, ILanneViaPageHelpInfo, IFormInfo
	{
		#region ILanneViaPageHelpInfo 멤버에 대한 구현
		/// <summary>
		/// 이 폼에서는 하단 패널을 보여주지 않는다.
		/// </summary>
		public bool IsShowBottomPanel
		{
			get { return false; }
		}

		/// <summary>
		/// Title Text Box에 나타날 폼의 이름을 설정한다.
		/// </summary>
		public string Title
		{
			get { return PageNameExtensions.GetDesc( this.oPageName ); }
		}

		/// <summary>
		/// 해당 폼에서는 도움말이 없다.
		/// </summary>
		public string HelpURL
		{
			get { return ""; }
		}

		/// <summary>
		/// 컴퓨터 관리에 대한 설명.
		/// </summary>
		public string Description
		{
			get { return @"컴퓨터 관리 페이지가 열립니다. "; }
		}

		/// <summary>
		/// 이 폼에는 상단 툴바가 없다.
		/// </summary>
		public ToolStrip TsMenu
		{
			get { return null; }
		}
		#endregion

		#region IFormInfo 멤버에 대한 구현
		/// <summary>
		/// 컴퓨터 관리 폼의 PageName.ManagerPC
		/// </summary>
		public PageName oPageName
		{
			get { return PageName.ManagerPC; }   //컴퓨터 관리 페이지
		}
		#endregion

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ImageList imagePCManager;
		public System.Windows.Forms.ListView lvwPCManager;
		private System.Windows.Forms.ColumnHeader columnHeader2;

		public FrmManagerPC()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Registers with the subject and the form list before InitializeComponent. A second
		/// instance would throw on the duplicate PageName key in both dictionaries.
		/// </summary>
		public FrmManagerPC(Subject _forminfo, Dictionary<PageName, BasicForm> _formList, IFormFunc _func)
			: base(_forminfo)
		{
			_forminfo.AddObserver(oPageName, this);
			_formList.Add(oPageName, this);
			InitializeComponent();
			InitComponent();
			_func.Init(this);

			Console.WriteLine(this.Name);
		}

		/// <summary>
		/// Matches the tile's displayed text, so renaming an item in the designer silently stops
		/// its tool from launching. No tile is created with the "컴퓨터 사용 시간" text.
		/// </summary>
		private void lvwPCManager_DoubleClick(object sender, EventArgs e)
		{
			try
			{
				ListView lv = sender as ListView;
				if (lv.SelectedItems.Count == 0) return;
				ListViewItem selected = lv.SelectedItems[0];
				Process p = null;
				if ("컴퓨터 정보" == selected.Text)
				{
					p = Process.Start(System.IO.Path.Combine(Application.StartupPath, "WATPCInfo.exe"));
				}
				if ("컴퓨터 사용 시간" == selected.Text)
				{
					p = Process.Start(Application.StartupPath + "\\SELRALINUseTime.exe");
				}
				if ("Internet Explorer 기록" == selected.Text)
				{
					p = Process.Start(System.IO.Path.Combine(Application.StartupPath, "EvtaBex.exe"));
				}
				// The tool runs on its own; the page does not wait for it to close.
				if (null != p)
				{
					p.Dispose();
					p = null;
				}
			}
			catch { }
		}

		private void FrmManagerPC_Load(object sender, EventArgs e)
		{
			lvwPCManager.Dock = DockStyle.Fill;		//타일로 뿌려버리게끔 한다.
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmManagerPC));
			System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem("컴퓨터 정보", 0);
			System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem("Internet Explorer 기록", 1);
			this.imagePCManager = new System.Windows.Forms.ImageList(this.components);
			this.lvwPCManager = new System.Windows.Forms.ListView();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// imagePCManager
			// 
			this.imagePCManager.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagePCManager.ImageStream")));
			this.imagePCManager.TransparentColor = System.Drawing.Color.Transparent;
			this.imagePCManager.Images.SetKeyName(0, "1301055932_menuk-mdk.png");
			this.imagePCManager.Images.SetKeyName(1, "1359724392_internet_explorer.png");
			// 
			// lvwPCManager
			// 
			this.lvwPCManager.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
			this.lvwPCManager.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.lvwPCManager.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
			this.lvwPCManager.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			listViewItem4.StateImageIndex = 0;
			this.lvwPCManager.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem4,
            listViewItem5});
			this.lvwPCManager.LargeImageList = this.imagePCManager;
			this.lvwPCManager.Location = new System.Drawing.Point(48, 43);
			this.lvwPCManager.Margin = new System.Windows.Forms.Padding(0);
			this.lvwPCManager.Name = "lvwPCManager";
			this.lvwPCManager.Size = new System.Drawing.Size(462, 239);
			this.lvwPCManager.TabIndex = 4;
			this.lvwPCManager.TileSize = new System.Drawing.Size(200, 50);
			this.lvwPCManager.UseCompatibleStateImageBehavior = false;
			this.lvwPCManager.View = System.Windows.Forms.View.Tile;
			this.lvwPCManager.DoubleClick += new System.EventHandler(this.lvwPCManager_DoubleClick);
			// 
			// columnHeader2
			// 
			this.columnHeader2.Width = 124;
			// 
			// FrmManagerPC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(634, 412);
			this.Controls.Add(this.lvwPCManager);
			this.Name = "FrmManagerPC";
			this.Text = "컴퓨터 관리";
			this.Load += new System.EventHandler(this.FrmManagerPC_Load);
			this.ResumeLayout(false);

		}

		#endregion

	}
}
