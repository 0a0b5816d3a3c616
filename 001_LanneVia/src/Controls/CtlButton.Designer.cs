namespace LanneVia.Controls
{
    partial class CtlButton
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.pictureBoxCommon = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCommon)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxCommon
            // 
            this.pictureBoxCommon.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxCommon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBoxCommon.Location = new System.Drawing.Point(3, 3);
            this.pictureBoxCommon.Name = "pictureBoxCommon";
            this.pictureBoxCommon.Size = new System.Drawing.Size(42, 16);
            this.pictureBoxCommon.TabIndex = 0;
            this.pictureBoxCommon.TabStop = false;
            this.pictureBoxCommon.MouseLeave += new System.EventHandler(this.pictureBoxCommon_MouseLeave);
            this.pictureBoxCommon.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxCommon_MouseDown);
            this.pictureBoxCommon.MouseEnter += new System.EventHandler(this.pictureBoxCommon_MouseEnter);
            // 
            // CtlButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pictureBoxCommon);
            this.Name = "CtlButton";
            this.Size = new System.Drawing.Size(108, 41);
            this.Load += new System.EventHandler(this.CtlButton_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCommon)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBoxCommon;
    }
}
