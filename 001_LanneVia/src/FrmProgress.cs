using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace LanneVia
{
    /// <summary>
    /// Summary description for FrmProgress.
    /// </summary>
    public class FrmProgress : Form
    {
        private ProgressBar prgbPercent;                                                  // 진행정도를 업데이트 해줄 컨트롤 바        
        private Label lblDesc;                                                            // 상세 설명
        private Label lblPercent;                                                         // 몇 단계 까지 되었는가 : 50/100
        public Button btnClose;                                                          // 닫기 버튼 - 클릭하기 전엔 뺄 수 없도록 한다. 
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
            prgbPercent = new System.Windows.Forms.ProgressBar();
            lblDesc = new System.Windows.Forms.Label();
            lblPercent = new System.Windows.Forms.Label();
            btnClose = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // prgbPercent
            // 
            prgbPercent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            prgbPercent.Location = new System.Drawing.Point(11, 56);
            prgbPercent.Name = "prgbPercent";
            prgbPercent.Size = new System.Drawing.Size(361, 33);
            prgbPercent.Step = 1;
            prgbPercent.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            prgbPercent.TabIndex = 0;
            prgbPercent.UseWaitCursor = true;
            prgbPercent.Value = 22;
            // 
            // lblDesc
            // 
            lblDesc.AutoSize = true;
            lblDesc.Location = new System.Drawing.Point(18, 6);
            lblDesc.Name = "lblDesc";
            lblDesc.Size = new System.Drawing.Size(81, 12);
            lblDesc.TabIndex = 1;
            lblDesc.Text = "진행중입니다.";
            // 
            // lblPercent
            // 
            lblPercent.AutoSize = true;
            lblPercent.Location = new System.Drawing.Point(158, 41);
            lblPercent.Name = "lblPercent";
            lblPercent.Size = new System.Drawing.Size(35, 12);
            lblPercent.TabIndex = 1;
            lblPercent.Text = "1/100";
            lblPercent.Visible = false;
            // 
            // btnClose
            // 
            btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            btnClose.Location = new System.Drawing.Point(138, 124);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(88, 26);
            btnClose.TabIndex = 2;
            btnClose.Text = "닫기";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += new System.EventHandler(btnClose_Click);
            // 
            // FrmProgress
            // 
            AcceptButton = btnClose;
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(384, 162);
            Controls.Add(btnClose);
            Controls.Add(lblPercent);
            Controls.Add(lblDesc);
            Controls.Add(prgbPercent);
            MaximumSize = new System.Drawing.Size(400, 200);
            MinimumSize = new System.Drawing.Size(400, 200);
            Name = "FrmProgress";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "진행중";
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(frmProgress_FormClosing);
            Load += new System.EventHandler(frmProgress_Load);
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

        private System.ComponentModel.IContainer components = null;
        public int NowValue = 0;
        public bool ReverseValue = true;

        #region Class Construct
        /////////////////////////////////////////
        // 클래스 생성자
        public FrmProgress()
        {
            InitializeComponent();
        }

        #endregion

        #region Form Related    

        // 진행 값을 설정한다. 
        public void SetValue(int iValue, bool _reverse)
        {
            // Stored before the thread check so UpdateText can read them on the UI thread.
            NowValue = iValue;
            ReverseValue = _reverse;
            try
            {
                if (prgbPercent.InvokeRequired)
                {
                    // Invoke re-enters SetValue on the UI thread and blocks the caller until it
                    // returns.
                    SetProgCallBack cb = new SetProgCallBack(SetValue);
                    Invoke(cb, new object[] { iValue, _reverse });
                }
                else
                {
                    // Scales to percent. With Maximum 200 and iValue 50, reversed gives
                    // (200-50)*100/200 = 75, otherwise 25. A zero Maximum or an out-of-range
                    // result throws, the empty catch swallows it, and the bar is unchanged.
                    if (_reverse)
                        prgbPercent.Value = (Maximum - iValue) * 100 / Maximum;
                    else
                        prgbPercent.Value = iValue * 100 / Maximum;
                    Invalidate();
                    // UpdateText sets Value again from NowValue in the requested direction
                    // (ReverseValue), on the bar's own scale, which its label shows.
                    UpdateText();
                }
            }
            catch { }
        }

        // 결과 전송 완료 후 Progress 창 숨긴다. 
        public void HideAfterSent()
        {
            try
            {
                if (Visible)
                {
                    // Not marshalled, so call it on the UI thread. The one-second sleep blocks
                    // that thread while the nearly full bar shows.
                    prgbPercent.Value = prgbPercent.Maximum - 1;
                    Thread.Sleep(1000);
                    Hide();
                }
            }
            catch { }
        }

        public void Start()
        {
            btnClose.Text = "전송중";
            // Stays disabled until End runs. The title-bar close still hides the form through
            // FormClosing.
            btnClose.Enabled = false;
        }

        public void End()
        {
            Desc = "데이터 전송을 완료하였습니다.~";

            btnClose.Text = "완료 (닫기)";
            btnClose.Enabled = true;

            prgbPercent.Value = prgbPercent.Maximum;
        }

        private void frmProgress_Load(object sender, EventArgs e)
        {
        }

        #endregion

        #region Cross Thread - Form 관련 함수

        private delegate void SetTextCallback(string _str);

        public void SetTitle(string _str)
        {
            try
            {
                if (InvokeRequired)
                {
                    SetTextCallback cb = new SetTextCallback(SetTitle);
                    Invoke(cb, new object[] { _str });
                }
                else
                {
                    Text = _str;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Percent 밑에 설명 변경 : 측정 중입니다./ 분석 중입니다.
        /// </summary>
        public string Desc
        {
            set
            {
                try
                {
                    // Unlike SetTitle, this does not marshal to the UI thread.
                    lblDesc.Text = value;
                }
                catch { }
            }
        }

        public int Maximum
        {
            get
            {
                try
                {
                    return prgbPercent.Maximum;
                }
                catch
                {
                    // Returning 1 keeps the divisor in SetValue non-zero if the bar cannot be
                    // read.
                    return 1;
                }
            }
            set
            {
                try
                {
                    prgbPercent.Maximum = value;
                }
                catch { }
            }
        }

        #endregion

        #region 이벤트
        private void frmProgress_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Every close request is cancelled, whatever the reason. The form is only hidden,
                // so the same instance can be shown again.
                e.Cancel = true;
                Hide();
            }
            catch { }
        }

        #endregion

        public delegate void SetProgCallBack(int vv, bool _b);

        public void UpdateText()
        {
            try
            {
                // ReverseValue defaults to true, so the bar counts down. With Maximum 100 and
                // NowValue 30, the label reads "70 / 100".
                if (ReverseValue)
                    prgbPercent.Value = prgbPercent.Maximum - NowValue;
                else
                    prgbPercent.Value = NowValue;
                lblPercent.Text = prgbPercent.Value.ToString() + " / " + prgbPercent.Maximum.ToString();
            }
            catch { }
        }

        private void bgwProgressbar_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            while (true)
            {

            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Hide();
        }
    }
}
