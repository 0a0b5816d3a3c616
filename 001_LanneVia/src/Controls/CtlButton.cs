/*
 * A user control that fills itself with a picture box, swaps that box's background between two
 * images as the mouse moves over it, and forwards presses to subscribers. ImageCommon is shown on
 * load and when the pointer leaves. ImageDown is shown as soon as the pointer enters and stays
 * through a press, because no handler restores it on release.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LanneVia.Controls
{
    public partial class CtlButton : UserControl
    {
        public CtlButton()
        {
            InitializeComponent();

            // Filling the control replaces the designer's fixed location and size, so the
            // stretched image follows the control's size.
            pictureBoxCommon.Dock = DockStyle.Fill;
            pictureBoxCommon.BackgroundImageLayout = ImageLayout.Stretch;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Raised after the pressed image is set, with the inner picture box as sender rather than
        /// this control.
        /// </summary>
        public event MouseEventHandler OnMouseImageDown;
        private void CtlButton_Load(object sender, EventArgs e)
        {
            // Skipped when no idle image was assigned, leaving the picture box background
            // unchanged.
            if (null != this.ImageCommon)
            {
                pictureBoxCommon.BackgroundImage = this.ImageCommon;
            }
        }

        private void pictureBoxCommon_MouseDown(object sender, MouseEventArgs e)
        {
            pictureBoxCommon.BackgroundImage = ImageDown;

            if (OnMouseImageDown != null)
                OnMouseImageDown(sender, e);
        }

        private void UpdateEnableImage()
        {
            if (true == this.Enabled)
            {
            }
            else
            {
            }
        }

        [Category("사용자 정의 항목"),
         Description("이벤트가 없을 때 이미지")]
        public Image ImageCommon
        {
            get { return m_ImageCommon; }
            set
            {
                // A null assignment is ignored, so the idle image can't be cleared once set,
                // whereas ImageDown accepts null.
                if (null != value)
                {
                    m_ImageCommon = value;
                }
            }
        }

        [Category("사용자 정의 항목"), Description("마우스가 눌렸을 때 이미지")]
        public Image ImageDown
        {
            get { return m_ImageDown; }
            set { m_ImageDown = value; }
        }

        private void pictureBoxCommon_MouseLeave(object sender, EventArgs e)
        {
            pictureBoxCommon.BackgroundImage = ImageCommon;
        }

        private void pictureBoxCommon_MouseEnter(object sender, EventArgs e)
        {
            pictureBoxCommon.BackgroundImage = ImageDown;
        }
        //=============================================================================
        // 컨트롤을 위한 멤버 변수
        //=============================================================================
        private System.ComponentModel.IContainer components = null;
        private Image m_ImageCommon = null;
        private Image m_ImageDown = null;
    }
}
