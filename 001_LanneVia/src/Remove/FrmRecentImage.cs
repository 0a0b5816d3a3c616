/*
 * Shows the entries of the m_recentImages object in a list view, where the user can remove the
 * selected entries or all of them and open the folders that hold the listed files. RefreshView
 * reloads the list from m_recentImages and resets the toolbar buttons. It runs when the form is
 * first shown, after every removal, and on F5. A selection change enables the per-item buttons.
 * Delete goes through the remove button, and Enter or a double-click opens folders.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using LanneVia.Controls;
using LanneVia.Forms;
using System.IO;

namespace LanneVia.Remove
{
    public partial class FrmRecentImage : BasicForm, ILanneViaPageHelpInfo, IFormInfo, IRefreshView
    {
        /// <summary>
        /// Every refresh reads from this object and every removal goes through it.
        /// </summary>
        SELRALINRecentImages m_recentImages = new SELRALINRecentImages();
        public FrmRecentImage()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The form is registered under oPageName in both the subject and the form dictionary
        /// before its controls are built. Dictionary.Add throws if that page name is already
        /// present.
        /// </summary>
        public FrmRecentImage(Subject _forminfo, Dictionary<PageName, BasicForm> _formList, IFormFunc _func) : base(_forminfo)
        {
            _forminfo.AddObserver(oPageName, this);
            _formList.Add(oPageName, this);
            InitializeComponent();
            //메뉴
            InitComponent();
            //폼컨트롤 초기화
            _func.Init(this);

            Console.WriteLine(this.Name);
        }
        private void FrmRecentImage_Load(object sender, EventArgs e)
        {
            lvwMain.Dock = DockStyle.Fill;
        }
        
        #region <<< 메뉴 이벤트 >>>
        private void tsRefreshView_Click(object sender, EventArgs e)
        {
            RefreshView();
        }
        private void tsOpenFolder_Click(object sender, EventArgs e)
        {
            OpenSelectingFolder();
        }

        private void tsRemoveOne_Click(object sender, EventArgs e)
        {
            if (lvwMain.SelectedItems.Count < 1) return;
            foreach (ListViewItem item in lvwMain.SelectedItems)
            {
                // The ID column text is converted to Int16, so non-numeric text or a value outside
                // -32768 to 32767 throws here.
                m_recentImages.RemoveByID(Convert.ToInt16(item.SubItems[CHID.Index].Text));
            }
            // The refresh runs only after the loop, so the selection being enumerated is not
            // rebuilt mid-loop.
            RefreshView();
        }

        private void tsRemoveAll_Click(object sender, EventArgs e)
        {
            m_recentImages.RemoveAll();
            RefreshView();
        }
        #endregion
        #region <<< 메서드 >>>
        public void RefreshView()
        {
            m_recentImages.ToListViewItems(lvwMain);
            // The per-item buttons stay disabled until a selection change enables them again.
            // Remove all is enabled only when Count is above zero.
            tsRemoveOne.Enabled = false;
            tsOpenFolder.Enabled = false;
            tsRemoveAll.Enabled = m_recentImages.Count > 0;
        }
        private void OpenSelectingFolder()
        {
            if (lvwMain.SelectedItems.Count < 1) return;

            foreach (ListViewItem selectItem in lvwMain.SelectedItems)
            {
                try
                {
                    // Only the directory part of the file path column is opened. Any failure is
                    // swallowed so that the remaining selected items are still tried.
                    System.Diagnostics.Process.Start(Path.GetDirectoryName(selectItem.SubItems[CHFileFullName.Index].Text));
                }
                catch {}
            }
        }
        #endregion
        #region <<< 이벤트 >>>
        private void lvwMain_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            tsRemoveOne.Enabled = lvwMain.SelectedItems.Count > 0;
            tsOpenFolder.Enabled = lvwMain.SelectedItems.Count > 0;
        }

        private void lvwMain_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                RefreshView();
            }
            else if (e.KeyCode == Keys.Delete)
            {
                // This reuses the removal path of the toolbar button.
                tsRemoveOne.PerformClick();
            }
            else if (e.KeyCode == Keys.Enter)
            {
                OpenSelectingFolder();
            }
        }

        private void lvwMain_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            OpenSelectingFolder();
        }
        #endregion
        #region <<< 프로퍼티 >>>
        public bool IsShowBottomPanel
        {
            get
            {
                return false;
            }
        }
        public string Title
        {
            get
            {
                return "최근 이미지";
            }
        }
        public string HelpURL
        {
            get
            {
                return "";
            }
        }
        public string Description
        {
            get
            {
                return "최근 사용 이미지를 관리합니다. ";
            }
        }
        public ToolStrip TsMenu
        {
            get
            {
                return this.tsMain;
            }
        }

        /// <summary>
        /// This is the key used for registration with the subject and the form dictionary.
        /// </summary>
        public PageName oPageName
        {
            get
            {
                return PageName.Remove_Images;
            }
        }
        #endregion
        /// <summary>
        /// The list is first filled here, once the form is shown.
        /// </summary>
        private void FrmRecentImage_Shown(object sender, EventArgs e)
        {
            RefreshView();
        }

    }
}
