/*
 * Hosts a RecentRun control as one page of the application. The three-argument constructor first
 * registers the page with the subject and the page list under oPageName, then builds the controls
 * and passes the finished form to _func.Init. On Load, the control is docked and refreshed. The
 * help properties give a fixed title and description and expose the control's toolstrip.
 */
using System;
using LanneVia.Forms;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LanneVia.Remove
{
    public class FrmRecentRun : BasicForm, ILanneViaPageHelpInfo , IFormInfo
    {
        /// <summary>
        /// Holds nine images from the form's resources, keyed by file name at indices 0 to 8.
        /// </summary>
        private ImageList imageListIEMain;
        public LanneVia.Controls.RecentRun recentRun1;
        /// <summary>
        /// Owns the image list, so disposing it in Dispose releases the images too.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the controls only. The page is not registered with any subject or page list.
        /// </summary>
        public FrmRecentRun()
        {
            InitializeComponent();
        }

        #region  Class Construct

        /// <summary>
        /// Registers with the subject and the page list before the controls exist. This works
        /// because oPageName is a constant. A second page with the same PageName makes
        /// Dictionary.Add throw.
        /// </summary>
        public FrmRecentRun(Subject _forminfo, Dictionary<PageName, BasicForm> _formList, IFormFunc _func) :
            base(_forminfo)
        {
            _forminfo.AddObserver(oPageName, this);
            _formList.Add(oPageName, this);

            InitializeComponent();
            InitComponent();

            // Runs after both setup calls, so the form it receives already contains recentRun1.
            _func.Init(this);

            // Name was set by InitializeComponent, so this prints "FrmRecentRun".
            Console.WriteLine(Name);
        }

        #endregion


        #region Event    
        /////////////////////////////////////////////////
        private void FrmRecentRun_Load(object sender, EventArgs e)
        {
            // Fill replaces the designer's location and anchors, so the control takes the whole
            // client area.
            recentRun1.Dock = DockStyle.Fill;
            recentRun1.RefreshView();
        }        

        #endregion

        #region IFormInfo 멤버

        public bool IsShowBottomPanel
        {
            get
            {
                // False tells the host that this page shows no bottom panel.
                return false;
            }
        }

        #endregion

        #region ILanneViaPageHelpInfo 멤버

        public string Title
        {
            get { return "최근 실행"; }
        }

        public string HelpURL
        {
            get { return ""; }
        }

        public string Description
        {
            get { return "최근 실행을 관리합니다. "; }
        }

        public ToolStrip TsMenu
        {
            // The toolstrip belongs to the embedded control, so it exists only after
            // InitializeComponent.
            get { return recentRun1.tsRecentRun; }
        }

        public PageName oPageName
        {
            // This is the key the constructor uses for both AddObserver and the page list.
            get { return PageName.Remove_Run; }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// The container is created first so that the image list is added to it. Layout is
        /// suspended while settings are applied and resumed without forcing a layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRecentRun));
            imageListIEMain = new System.Windows.Forms.ImageList(components);
            recentRun1 = new LanneVia.Controls.RecentRun();
            SuspendLayout();
            // 
            // imageListIEMain
            // 
            imageListIEMain.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListIEMain.ImageStream")));
            imageListIEMain.TransparentColor = System.Drawing.Color.Transparent;
            imageListIEMain.Images.SetKeyName(0, "address-book-edit.png");
            imageListIEMain.Images.SetKeyName(1, "history.png");
            imageListIEMain.Images.SetKeyName(2, "1301024202_cookie.png");
            imageListIEMain.Images.SetKeyName(3, "1301024250_Internet.png");
            imageListIEMain.Images.SetKeyName(4, "1301285188_Gnome-Help-Browser-32.png");
            imageListIEMain.Images.SetKeyName(5, "1301024278_configure-toolbars.png");
            imageListIEMain.Images.SetKeyName(6, "1301024301_gnome-control-center.png");
            imageListIEMain.Images.SetKeyName(7, "1301285458_video.png");
            imageListIEMain.Images.SetKeyName(8, "1301285497_animation.png");
            // 
            // recentRun1
            // 
            recentRun1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            recentRun1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            recentRun1.Location = new System.Drawing.Point(12, 12);
            recentRun1.Name = "recentRun1";
            recentRun1.Size = new System.Drawing.Size(610, 388);
            recentRun1.TabIndex = 34;
            // 
            // FrmRecentRun
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(634, 412);
            Controls.Add(recentRun1);
            Name = "FrmRecentRun";
            Text = "FrmRecentRun";
            Load += new System.EventHandler(FrmRecentRun_Load);
            ResumeLayout(false);
        }
        #endregion
    }
}
