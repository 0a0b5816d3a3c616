/*
 * Reads the installed Internet Explorer version from the registry on load and, for versions above
 * 6, lets the user clear browsing traces by running rundll32 with InetCpl.cpl's
 * ClearMyTracksByProcess entry and a numeric argument. Form1_Load sets IEVersion, which decides
 * which controls stay enabled and is checked again by the settings button handler. The select-all
 * box pushes its state onto the five item boxes. btnRemoveAll_Click reads those boxes to make
 * either one combined call or one call per checked item. Each call starts a separate process and
 * returns without waiting for it.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using EvtaBex.Properties;
using Microsoft.Win32;

namespace EvtaBex
{
	public class Form1 : System.Windows.Forms.Form
	{
		private global::System.ComponentModel.IContainer components;

		private global::System.Windows.Forms.CheckBox chbTemporaryInternetFiles;

		private global::System.Windows.Forms.CheckBox chbCookie;

		private global::System.Windows.Forms.CheckBox chbHistory;

		private global::System.Windows.Forms.CheckBox chbFormData;

		private global::System.Windows.Forms.CheckBox chbPasswords;

		private global::System.Windows.Forms.CheckBox chbDeleteAll;

		private global::System.Windows.Forms.GroupBox groupBox1;

		private global::System.Windows.Forms.Button btnRemoveAll;

		private global::System.Windows.Forms.Button btnRemoveAllWithSettings;

		private global::System.Windows.Forms.Label lblIEVersion;

		/// <summary>
		/// Stays 1.1 if the registry read fails, so Major is 1 and Form1_Load treats the browser as
		/// unsupported.
		/// </summary>
		private System.Version IEVersion = new System.Version(1, 1);

		public Form1()
		{
			this.InitializeComponent();
		}

		private void Form1_Load(object sender, global::System.EventArgs e)
		{
			try
			{
				// svcVersion is tried first and Version only when it is absent. Any exception
				// here, including a missing key, goes to the catch and leaves IEVersion unchanged.
				var IEregVersion = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Internet Explorer").GetValue("svcVersion");
				if (IEregVersion == null)
				{
					IEregVersion = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Internet Explorer").GetValue("Version");
				}
				System.Console.WriteLine(IEregVersion.ToString());
				this.IEVersion = new System.Version(IEregVersion.ToString());
				// Only the major part is shown: "11.0.9600.18426" gives "IE Version: 11".
				this.lblIEVersion.Text = "IE Version: " + this.IEVersion.Major;
			}
			catch
			{
				this.lblIEVersion.Text = "IE Version: 알수없음";
			}
			// Runs whether or not the read failed, so after a failure this branch replaces the
			// fallback label text and disables every action control.
			if (this.IEVersion.Major <= 6)
			{
				this.lblIEVersion.Text = "IE 6 이하는 지원하지 않습니다." + Environment.NewLine + "현재 버전:" + this.IEVersion;
				this.lblIEVersion.ForeColor = Color.Red;
				this.groupBox1.Enabled = false;
				this.chbDeleteAll.Enabled = false;
				this.btnRemoveAll.Enabled = false;
				this.btnRemoveAllWithSettings.Enabled = false;
			}
		}

		private void btnRemoveAllWithSettings_Click(object sender, global::System.EventArgs e)
		{
			// Checked again here, not only through the disabled button.
			if (this.IEVersion.Major > 6)
			{
				global::System.Diagnostics.Process.Start("rundll32.exe", "InetCpl.cpl,ClearMyTracksByProcess 4351");
			}
		}

		/// <summary>
		/// Works in one direction only: toggling a single item never changes this box, so it can
		/// stay checked while an item is unchecked.
		/// </summary>
		private void chbDeleteAll_CheckedChanged(object sender, global::System.EventArgs e)
		{
			this.chbTemporaryInternetFiles.Checked = this.chbDeleteAll.Checked;
			this.chbCookie.Checked = this.chbDeleteAll.Checked;
			this.chbHistory.Checked = this.chbDeleteAll.Checked;
			this.chbFormData.Checked = this.chbDeleteAll.Checked;
			this.chbPasswords.Checked = this.chbDeleteAll.Checked;
		}

		private void btnRemoveAll_Click(object sender, global::System.EventArgs e)
		{
			// When this box and every item are checked, one process clears everything; an item
			// unchecked since then makes the checked items run one by one.
			if (this.chbDeleteAll.Checked && this.chbTemporaryInternetFiles.Checked && this.chbCookie.Checked
				&& this.chbHistory.Checked && this.chbFormData.Checked && this.chbPasswords.Checked)
			{
				global::System.Diagnostics.Process.Start("rundll32.exe", "InetCpl.cpl,ClearMyTracksByProcess 255");
			}
			else
			{
				if (this.chbTemporaryInternetFiles.Checked)
				{
					// These are independent processes started one after another, and they may run
					// at the same time.
					global::System.Diagnostics.Process.Start("rundll32.exe", "InetCpl.cpl,ClearMyTracksByProcess 8");
				}
				if (this.chbCookie.Checked)
				{
					global::System.Diagnostics.Process.Start("rundll32.exe", "InetCpl.cpl,ClearMyTracksByProcess 2");
				}
				if (this.chbHistory.Checked)
				{
					global::System.Diagnostics.Process.Start("rundll32.exe", "InetCpl.cpl,ClearMyTracksByProcess 1");
				}
				if (this.chbFormData.Checked)
				{
					global::System.Diagnostics.Process.Start("rundll32.exe", "InetCpl.cpl,ClearMyTracksByProcess 16");
				}
				if (this.chbPasswords.Checked)
				{
					global::System.Diagnostics.Process.Start("rundll32.exe", "InetCpl.cpl,ClearMyTracksByProcess 32");
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Every checkbox starts checked, so an untouched form takes the single combined call in
		/// btnRemoveAll_Click.
		/// </summary>
		private void InitializeComponent()
		{
			global::System.ComponentModel.ComponentResourceManager componentResourceManager = new global::System.ComponentModel.ComponentResourceManager(typeof(global::EvtaBex.Form1));
			this.chbTemporaryInternetFiles = new global::System.Windows.Forms.CheckBox();
			this.chbCookie = new global::System.Windows.Forms.CheckBox();
			this.chbHistory = new global::System.Windows.Forms.CheckBox();
			this.chbFormData = new global::System.Windows.Forms.CheckBox();
			this.chbPasswords = new global::System.Windows.Forms.CheckBox();
			this.chbDeleteAll = new global::System.Windows.Forms.CheckBox();
			this.groupBox1 = new global::System.Windows.Forms.GroupBox();
			this.btnRemoveAll = new global::System.Windows.Forms.Button();
			this.btnRemoveAllWithSettings = new global::System.Windows.Forms.Button();
			this.lblIEVersion = new global::System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			base.SuspendLayout();
			this.chbTemporaryInternetFiles.AutoSize = true;
			this.chbTemporaryInternetFiles.Checked = true;
			this.chbTemporaryInternetFiles.CheckState = global::System.Windows.Forms.CheckState.Checked;
			this.chbTemporaryInternetFiles.Location = new global::System.Drawing.Point(21, 27);
			this.chbTemporaryInternetFiles.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
			this.chbTemporaryInternetFiles.Name = "chbTemporaryInternetFiles";
			this.chbTemporaryInternetFiles.Size = new global::System.Drawing.Size(118, 19);
			this.chbTemporaryInternetFiles.TabIndex = 0;
			this.chbTemporaryInternetFiles.Text = "인터넷 임시 파일";
			this.chbTemporaryInternetFiles.UseVisualStyleBackColor = true;
			this.chbCookie.AutoSize = true;
			this.chbCookie.Checked = true;
			this.chbCookie.CheckState = global::System.Windows.Forms.CheckState.Checked;
			this.chbCookie.Location = new global::System.Drawing.Point(21, 46);
			this.chbCookie.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
			this.chbCookie.Name = "chbCookie";
			this.chbCookie.Size = new global::System.Drawing.Size(78, 19);
			this.chbCookie.TabIndex = 0;
			this.chbCookie.Text = "쿠키 파일";
			this.chbCookie.UseVisualStyleBackColor = true;
			this.chbHistory.AutoSize = true;
			this.chbHistory.Checked = true;
			this.chbHistory.CheckState = global::System.Windows.Forms.CheckState.Checked;
			this.chbHistory.Location = new global::System.Drawing.Point(21, 81);
			this.chbHistory.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
			this.chbHistory.Name = "chbHistory";
			this.chbHistory.Size = new global::System.Drawing.Size(178, 19);
			this.chbHistory.TabIndex = 0;
			this.chbHistory.Text = "인터넷 기록(파일 문서 포함)";
			this.chbHistory.UseVisualStyleBackColor = true;
			this.chbFormData.AutoSize = true;
			this.chbFormData.Checked = true;
			this.chbFormData.CheckState = global::System.Windows.Forms.CheckState.Checked;
			this.chbFormData.Location = new global::System.Drawing.Point(21, 101);
			this.chbFormData.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
			this.chbFormData.Name = "chbFormData";
			this.chbFormData.Size = new global::System.Drawing.Size(233, 19);
			this.chbFormData.TabIndex = 0;
			this.chbFormData.Text = "폼 데이터(ID,전화번호 등의 입력 흔적)";
			this.chbFormData.UseVisualStyleBackColor = true;
			this.chbPasswords.AutoSize = true;
			this.chbPasswords.Checked = true;
			this.chbPasswords.CheckState = global::System.Windows.Forms.CheckState.Checked;
			this.chbPasswords.Location = new global::System.Drawing.Point(21, 122);
			this.chbPasswords.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
			this.chbPasswords.Name = "chbPasswords";
			this.chbPasswords.Size = new global::System.Drawing.Size(118, 19);
			this.chbPasswords.TabIndex = 0;
			this.chbPasswords.Text = "저장된 암호 흔적";
			this.chbPasswords.UseVisualStyleBackColor = true;
			this.chbDeleteAll.AutoSize = true;
			this.chbDeleteAll.Checked = true;
			this.chbDeleteAll.CheckState = global::System.Windows.Forms.CheckState.Checked;
			this.chbDeleteAll.Location = new global::System.Drawing.Point(30, 222);
			this.chbDeleteAll.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
			this.chbDeleteAll.Name = "chbDeleteAll";
			this.chbDeleteAll.Size = new global::System.Drawing.Size(106, 19);
			this.chbDeleteAll.TabIndex = 0;
			this.chbDeleteAll.Text = "모든 흔적 선택";
			this.chbDeleteAll.UseVisualStyleBackColor = true;
			this.chbDeleteAll.CheckedChanged += new global::System.EventHandler(this.chbDeleteAll_CheckedChanged);
			this.groupBox1.Anchor = (global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right);
			this.groupBox1.Controls.Add(this.chbCookie);
			this.groupBox1.Controls.Add(this.chbTemporaryInternetFiles);
			this.groupBox1.Controls.Add(this.chbPasswords);
			this.groupBox1.Controls.Add(this.chbHistory);
			this.groupBox1.Controls.Add(this.chbFormData);
			this.groupBox1.Location = new global::System.Drawing.Point(12, 59);
			this.groupBox1.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Padding = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
			this.groupBox1.Size = new global::System.Drawing.Size(373, 155);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "흔적";
			this.btnRemoveAll.Anchor = (global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right);
			this.btnRemoveAll.Font = new global::System.Drawing.Font("Gulim", 9f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 129);
			this.btnRemoveAll.Location = new global::System.Drawing.Point(9, 255);
			this.btnRemoveAll.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
			this.btnRemoveAll.Name = "btnRemoveAll";
			this.btnRemoveAll.Size = new global::System.Drawing.Size(373, 55);
			this.btnRemoveAll.TabIndex = 2;
			this.btnRemoveAll.Text = "흔적을 지우자";
			this.btnRemoveAll.UseVisualStyleBackColor = true;
			this.btnRemoveAll.Click += new global::System.EventHandler(this.btnRemoveAll_Click);
			this.btnRemoveAllWithSettings.Anchor = (global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right);
			this.btnRemoveAllWithSettings.Font = new global::System.Drawing.Font("Gulim", 9f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 129);
			this.btnRemoveAllWithSettings.Location = new global::System.Drawing.Point(9, 354);
			this.btnRemoveAllWithSettings.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
			this.btnRemoveAllWithSettings.Name = "btnRemoveAllWithSettings";
			this.btnRemoveAllWithSettings.Size = new global::System.Drawing.Size(373, 55);
			this.btnRemoveAllWithSettings.TabIndex = 2;
			this.btnRemoveAllWithSettings.Text = "설정값을 포함하여 흔적을 지우자";
			this.btnRemoveAllWithSettings.UseVisualStyleBackColor = true;
			this.btnRemoveAllWithSettings.Click += new global::System.EventHandler(this.btnRemoveAllWithSettings_Click);
			this.lblIEVersion.AutoSize = true;
			this.lblIEVersion.Font = new global::System.Drawing.Font("Malgun Gothic", 12f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 129);
			this.lblIEVersion.Location = new global::System.Drawing.Point(13, 19);
			this.lblIEVersion.Name = "lblIEVersion";
			this.lblIEVersion.Size = new global::System.Drawing.Size(55, 21);
			this.lblIEVersion.TabIndex = 3;
			this.lblIEVersion.Text = "label1";
			base.AutoScaleDimensions = new global::System.Drawing.SizeF(7f, 15f);
			base.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new global::System.Drawing.Size(404, 430);
			base.Controls.Add(this.lblIEVersion);
			base.Controls.Add(this.btnRemoveAllWithSettings);
			base.Controls.Add(this.btnRemoveAll);
			base.Controls.Add(this.groupBox1);
			base.Controls.Add(this.chbDeleteAll);
			this.Font = new global::System.Drawing.Font("Malgun Gothic", 9f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 129);
			base.Icon = (global::System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
			base.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
			base.Name = "Form1";
			this.Text = "IE 흔적 제거 -  왓클린 ( .NET Framework 4.0)";
			base.Load += new global::System.EventHandler(this.Form1_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
