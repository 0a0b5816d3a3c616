using System;
using System.Windows.Forms;

namespace SELRALINRecentImages
{
    public partial class FrmImage : Form
    {
        public event eventHided Hided;

        public FrmImage()
        {
            InitializeComponent();
        }

        private bool bForceClose = false;

        /// <summary>
        /// Closing is turned into hiding unless ForceClose set the flag, so this form can be shown
        /// again and Hided lets the owner swap its preview buttons back.
        /// </summary>
        private void FrmImage_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (bForceClose == false )
            {
                this.Hide();
                if (Hided != null)
                {
                    Hided(null);
                }
                e.Cancel = true;
            }
        }

        private void FrmImage_Load(object sender, EventArgs e)
        {

        }

        public void ForceClose()
        {
            // The flag must be set before Close so the closing handler lets this close go through.
            bForceClose = true;
            this.Close();
        }
    }
}
