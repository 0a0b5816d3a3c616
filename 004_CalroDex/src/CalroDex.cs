/*
 * A user control where the user rates the program it shows as one of three kinds and sends a text
 * opinion. RefreshView copies another IComment's NowComment into the title label and the count
 * link. The send button checks that a kind is chosen and that real text was entered, builds a
 * CommentToServerInfo with a score, and raises CommentOK with it. Clicking the count link raises
 * URLCountOK with this control.
 */
using System;
using System.Windows.Forms;


namespace CalroDex
{
    public partial class CalroDex : UserControl, IComment
    {
        /// <summary>
        /// Placeholder shown in the comment box; while any of it is present, the box counts as not
        /// filled in.
        /// </summary>
        const string sNOTICE = "의견을 남겨 주세요";

        /// <summary>
        /// When true, the chosen kind and text stay in place after sending instead of being reset.
        /// </summary>
        public bool IsDEVMode = false;
        public CommentDisplayInfo NowComment { get; set; }

        /// <summary>
        /// A null argument leaves the view unchanged.
        /// </summary>
        public void RefreshView(IComment _cmt)
        {
            if (_cmt != null)
            {
                NowComment = _cmt.NowComment;
                lblDisplayName.Text = NowComment.Title;
                lblDisplayName.ForeColor = NowComment.ForeColor;

                // For example, a CommentCnt of 3 is shown as "3 건".
                linkCount.Text = NowComment.CommentCnt.ToString() + " 건";
            }
        }

        /// <summary>
        /// 의견 보내기를 선택하면 발생하는 이벤트
        /// </summary>
        public event eventCommentOK CommentOK;
        public event eventURLOK URLCountOK;


        public CalroDex()
        {
            InitializeComponent();

            this.SetStyle(ControlStyles.AllPaintingInWmPaint |
    ControlStyles.OptimizedDoubleBuffer,
    true);
        }

        private void button1_Click(object sender, EventArgs e)
        {

        }

        private void CalroDex_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Hides the base Enabled so that setting it also blanks the display name label.
        /// </summary>
        new public Boolean Enabled
        {
            set
            {
                base.Enabled = value;
                lblDisplayName.Text = "";
            }
            get { return base.Enabled; }
        }

        private void btnSendComment_Click(object sender, EventArgs e)
        {
            if (!rdbBad.Checked && !rdbNormal.Checked && !rdbGood.Checked)
            {
                MessageBox.Show("프로그램 종류를 선택해 주세요.\r\n - 악성\r\n - 선택\r\n - 필수", "프로그램 종류 선택");
                return;
            }

            // The text is refused if it contains the placeholder anywhere, even with other words
            // added.
            if (txbComment.Text.IndexOf(sNOTICE) >= 0 || string.IsNullOrEmpty(txbComment.Text))
            {
                MessageBox.Show("'" + NowComment.Title + "'에 대한 의견을 남겨 주세요.^^", "의견 오류");
                txbComment.Focus();
                return;
            }

            CommentToServerInfo Cmt = new CommentToServerInfo();
            Cmt.ID = NowComment.ID.ToString();
            // Maps bad to 10, normal to 50 and good to 90.
            Cmt.Score = 0;
            if (rdbBad.Checked)
            {
                Cmt.Score = 10;
            }
            else if (rdbNormal.Checked)
            {
                Cmt.Score = 50;
            }
            else if (rdbGood.Checked)
            {
                Cmt.Score = 90;
            }

            // Title comes from NowComment, since setting Enabled clears the label.
            Cmt.Title = NowComment.Title;
            Cmt.sText = txbComment.Text;

            if (IsDEVMode == false)
            {
                rdbBad.Checked = rdbNormal.Checked = rdbGood.Checked = false;
                txbComment.Text = sNOTICE;
            }

            if (CommentOK != null)
            {
                CommentOK(Cmt);
            }
        }

        /// <summary>
        /// Clicking a box that still holds the placeholder empties it, so typing starts from blank
        /// text.
        /// </summary>
        private void txbComment_MouseDown(object sender, MouseEventArgs e)
        {
            if (txbComment.Text.IndexOf(sNOTICE) >= 0)
            {
                txbComment.SelectionStart = 0;
                txbComment.SelectionLength = txbComment.TextLength;
                txbComment.Text = "";
            }
        }

        private void txbComment_TextChanged(object sender, EventArgs e)
        {

        }

        private void linkCount_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (URLCountOK != null)
            {
                URLCountOK(this);
            }
        }
    }
}
