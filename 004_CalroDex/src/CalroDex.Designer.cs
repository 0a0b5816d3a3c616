using System;
using System.Windows.Forms;

namespace CalroDex
{
    partial class CalroDex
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

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.rdbGood = new System.Windows.Forms.RadioButton();
            this.lblDisplayName = new System.Windows.Forms.Label();
            this.rdbNormal = new System.Windows.Forms.RadioButton();
            this.txbComment = new System.Windows.Forms.TextBox();
            this.pnlComment = new System.Windows.Forms.Panel();
            this.rdbBad = new System.Windows.Forms.RadioButton();
            this.btnSendComment = new System.Windows.Forms.Button();
            this.linkCount = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlComment.SuspendLayout();
            this.SuspendLayout();
            // 
            // rdbGood
            // 
            this.rdbGood.AutoSize = true;
            this.rdbGood.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.rdbGood.ForeColor = System.Drawing.Color.Green;
            this.rdbGood.Location = new System.Drawing.Point(120, 6);
            this.rdbGood.Name = "rdbGood";
            this.rdbGood.Size = new System.Drawing.Size(49, 16);
            this.rdbGood.TabIndex = 18;
            this.rdbGood.Text = "필수";
            this.rdbGood.UseVisualStyleBackColor = true;
            // 
            // lblDisplayName
            // 
            this.lblDisplayName.AutoSize = true;
            this.lblDisplayName.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblDisplayName.Location = new System.Drawing.Point(7, 3);
            this.lblDisplayName.Name = "lblDisplayName";
            this.lblDisplayName.Size = new System.Drawing.Size(98, 12);
            this.lblDisplayName.TabIndex = 24;
            this.lblDisplayName.Text = "ProgramName";
            // 
            // rdbNormal
            // 
            this.rdbNormal.AutoSize = true;
            this.rdbNormal.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.rdbNormal.ForeColor = System.Drawing.Color.Blue;
            this.rdbNormal.Location = new System.Drawing.Point(64, 6);
            this.rdbNormal.Name = "rdbNormal";
            this.rdbNormal.Size = new System.Drawing.Size(49, 16);
            this.rdbNormal.TabIndex = 18;
            this.rdbNormal.Text = "선택";
            this.rdbNormal.UseVisualStyleBackColor = true;
            // 
            // txbComment
            // 
            this.txbComment.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txbComment.ForeColor = System.Drawing.Color.Blue;
            this.txbComment.Location = new System.Drawing.Point(2, 22);
            this.txbComment.Multiline = true;
            this.txbComment.Name = "txbComment";
            this.txbComment.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txbComment.Size = new System.Drawing.Size(309, 61);
            this.txbComment.TabIndex = 2;
            this.txbComment.Text = sNOTICE;
            this.txbComment.TextChanged += new System.EventHandler(this.txbComment_TextChanged);
            this.txbComment.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txbComment_MouseDown);
            // 
            // pnlComment
            // 
            this.pnlComment.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlComment.BackColor = System.Drawing.SystemColors.Control;
            this.pnlComment.Controls.Add(this.rdbGood);
            this.pnlComment.Controls.Add(this.rdbNormal);
            this.pnlComment.Controls.Add(this.txbComment);
            this.pnlComment.Controls.Add(this.rdbBad);
            this.pnlComment.Controls.Add(this.btnSendComment);
            this.pnlComment.Location = new System.Drawing.Point(219, 0);
            this.pnlComment.Name = "pnlComment";
            this.pnlComment.Size = new System.Drawing.Size(397, 86);
            this.pnlComment.TabIndex = 23;
            // 
            // rdbBad
            // 
            this.rdbBad.AutoSize = true;
            this.rdbBad.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.rdbBad.ForeColor = System.Drawing.Color.Red;
            this.rdbBad.Location = new System.Drawing.Point(6, 6);
            this.rdbBad.Name = "rdbBad";
            this.rdbBad.Size = new System.Drawing.Size(49, 16);
            this.rdbBad.TabIndex = 18;
            this.rdbBad.Text = "악성";
            this.rdbBad.UseVisualStyleBackColor = true;
            // 
            // btnSendComment
            // 
            this.btnSendComment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSendComment.Location = new System.Drawing.Point(317, 24);
            this.btnSendComment.Name = "btnSendComment";
            this.btnSendComment.Size = new System.Drawing.Size(77, 59);
            this.btnSendComment.TabIndex = 1;
            this.btnSendComment.Text = "의견 보내기";
            this.btnSendComment.UseVisualStyleBackColor = true;
            this.btnSendComment.Click += new System.EventHandler(this.btnSendComment_Click);
            // 
            // linkCount
            // 
            this.linkCount.AutoSize = true;
            this.linkCount.Font = new System.Drawing.Font("Gulim", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.linkCount.Location = new System.Drawing.Point(45, 34);
            this.linkCount.Name = "linkCount";
            this.linkCount.Size = new System.Drawing.Size(29, 13);
            this.linkCount.TabIndex = 25;
            this.linkCount.TabStop = true;
            this.linkCount.Text = "0건";
            this.linkCount.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkCount_LinkClicked);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label1.Location = new System.Drawing.Point(3, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 12);
            this.label1.TabIndex = 24;
            this.label1.Text = "의견:";
            // 
            // CalroDex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.linkCount);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblDisplayName);
            this.Controls.Add(this.pnlComment);
            this.Name = "CalroDex";
            this.Size = new System.Drawing.Size(617, 86);
            this.Load += new System.EventHandler(this.CalroDex_Load);
            this.pnlComment.ResumeLayout(false);
            this.pnlComment.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton rdbGood;
        private System.Windows.Forms.Label lblDisplayName;
        private System.Windows.Forms.RadioButton rdbNormal;
        private System.Windows.Forms.TextBox txbComment;
        private System.Windows.Forms.Panel pnlComment;
        private System.Windows.Forms.RadioButton rdbBad;
        private System.Windows.Forms.Button btnSendComment;
        private System.Windows.Forms.LinkLabel linkCount;
        private System.Windows.Forms.Label label1;
    }
    
}
