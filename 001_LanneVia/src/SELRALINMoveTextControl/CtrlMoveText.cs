/*
 * Rotates one label through a list of caption and link pairs on a timer that starts enabled, so
 * rotation begins without calling MoveStart. Callers add pairs with AddText. Each tick copies the
 * current pair into the label, storing the link in the label's Name, and advances a wrapping
 * index. Hovering over the control or the label pauses the timer, and leaving resumes it. Clicking
 * the label opens the stored link.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace SELRALINMoveTextControl
{
    /// <summary>
    /// 움직이는 텍스트를 만들어 줍니다. (2014.04.29)
    /// </summary>
    public class CtrlMoveText : UserControl
    {
        /// <summary>
        /// Index of the entry the next tick will show; kept within 0..Count-1 by the wrap in the
        /// tick handler.
        /// </summary>
        internal int iNowIndex = 0;

        private IContainer components = null;

        public int m_iGapY = 20;
        /// <summary>
        /// Parallel to m_Url: the same index gives a caption and its link, which holds only because
        /// AddText appends to both lists.
        /// </summary>
        private List<String> m_Label = new List<string>();
        private List<String> m_Url = new List<string>();
        private System.Windows.Forms.Timer tmrMove;
        private Label lblNowText;

        public CtrlMoveText()
        {
            InitializeComponent();

            lblNowText.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            lblNowText.Size = new System.Drawing.Size(38, 12);
            lblNowText.Text = "왓클린입니다.~";
            lblNowText.Name = "";   // the startup text has no link
            // Hover pauses rotation so the text stays put while the user reads or clicks it.
            lblNowText.MouseEnter += new EventHandler(l_MouseEnter);
            lblNowText.MouseLeave += new EventHandler(l_MouseLeave);
            lblNowText.MouseClick += new MouseEventHandler(l_MouseClick);
            lblNowText.ForeColor = Color.Blue;
        }

        public void AddText(String _text)
        {
            AddText(_text, "");
        }

        public void MoveStart()
        {
            tmrMove.Start();
        }

        public void MoveStop()
        {
            tmrMove.Stop();
        }

        public void AddText(String _text, String _lnk)
        {
            try
            {
                m_Label.Add(_text);
                m_Url.Add(_lnk);
            }
            catch (Exception _e)
            {
                Console.Write(_e.Message);
            }
        }

        private void l_MouseLeave(object sender, EventArgs e)
        {
            MoveStart();
        }

        private void l_MouseEnter(object sender, EventArgs e)
        {
            MoveStop();
        }

        private void l_MouseClick(object sender, MouseEventArgs e)
        {
            Label one = sender as Label;
            if (one == null || String.IsNullOrEmpty(one.Name)) return;
            // The label's Name carries the link set by the tick handler, so this opens whatever
            // was added alongside the visible caption.
            Process.Start(one.Name);
        }

        /// <summary>
        /// With no entry the label keeps its startup text; a single entry is shown and stays.
        /// </summary>
        private void tmrMove_Tick(object sender, EventArgs e)
        {
            if (m_Label == null) return;
            if (m_Label.Count < 1) return;

            // With three entries, successive ticks show 0, 1, 2, then 0 again.
            lblNowText.Text = m_Label[iNowIndex];
            lblNowText.Name = m_Url[iNowIndex];
            iNowIndex++;

            if (iNowIndex >= m_Label.Count) iNowIndex = 0;
        }

        private void CtrlMoveText_MouseEnter(object sender, EventArgs e)
        {
            MoveStop();
        }

        private void CtrlMoveText_MouseLeave(object sender, EventArgs e)
        {
            MoveStart();
        }

        private void CtrlMoveText_Load(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tmrMove = new System.Windows.Forms.Timer(this.components);
            this.lblNowText = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // tmrMove
            // 
            this.tmrMove.Enabled = true;
            this.tmrMove.Interval = 5000;
            this.tmrMove.Tick += new System.EventHandler(this.tmrMove_Tick);
            // 
            // lblNowText
            // 
            this.lblNowText.AutoSize = true;
            this.lblNowText.Location = new System.Drawing.Point(4, 2);
            this.lblNowText.Name = "lblNowText";
            this.lblNowText.Size = new System.Drawing.Size(38, 12);
            this.lblNowText.TabIndex = 0;
            this.lblNowText.Text = "label1";
            // 
            // CtrlMoveText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblNowText);
            this.Name = "CtrlMoveText";
            this.Size = new System.Drawing.Size(371, 56);
            this.Load += new System.EventHandler(this.CtrlMoveText_Load);
            this.MouseEnter += new System.EventHandler(this.CtrlMoveText_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.CtrlMoveText_MouseLeave);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
