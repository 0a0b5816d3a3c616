/*
 * Shows the recent-document list held by an SELRALINRecentDocs instance and lets the user remove
 * entries or open their folders. Form load, F5 and each removal end in RefreshView, which reloads
 * the list, rebuilds the rows and resets the toolbar buttons. Selection changes enable the
 * per-item buttons, and each per-item action reads the file path from the CHRealName column. The
 * full constructor registers the form under PageName.Remove_Docs before building its controls.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using CalroDex;

namespace LanneVia.Forms
{
    public partial class FrmRecentDoc : BasicForm, ILanneViaPageHelpInfo, IFormInfo, IRefreshView
    {
        #region 페이지 정보 프로퍼티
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
                return "최근 문서";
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
                return "최근 사용 문서를 관리합니다. ";
            }
        }
        public ToolStrip TsMenu
        {
            get
            {
                return tsMenu;
            }
        }
        public PageName oPageName
        {
            get
            {
                return PageName.Remove_Docs;
            }
        }
        /// <summary>
        /// Dereferences m_Setup, so oSetup must be assigned before this property is read or
        /// written.
        /// </summary>
        public ClsTotalSetup.FormInfo form
        {
            get
            {
                return m_Setup.FrmProgramList;
            }
            set
            {
                m_Setup.FrmProgramList = value;
            }
        }
        public ClsTotalSetup oSetup
        {
            get
            {
                return m_Setup;
            }
            set
            {
                m_Setup = value;
            }
        }
        public SELRALINRecentDocs oRemoveRecent
        {
            get
            {
                return m_RemoveRecent;
            }
        }
        #endregion

        #region 변수
        private ClsTotalSetup m_Setup = null;
        // 최근 문서 목록 관리
        private SELRALINRecentDocs m_RemoveRecent = new SELRALINRecentDocs();
        #endregion

        #region 생성자
        public FrmRecentDoc()
        {
            InitializeComponent();
        }
        public FrmRecentDoc( Subject _forminfo, Dictionary<PageName, BasicForm> _formList, IFormFunc _func ) : base( _forminfo )
        {
            _forminfo.AddObserver( oPageName, this );
            // Dictionary.Add throws ArgumentException if PageName.Remove_Docs is already a key, so
            // only one such form fits per dictionary; the observer is already added by then.
            _formList.Add( oPageName, this );
            InitializeComponent();
            InitComponent();
            // Set after designer layout so the list fills the form instead of keeping the
            // designer's fixed size.
            lvwRecentDoc.Dock = DockStyle.Fill;
            _func.Init( this );
            Console.WriteLine( this.Name );
        }
        #endregion

        private void FrmRecentDoc_Load( object sender, EventArgs e )
        {
            RefreshView();
        }

        private void tsbRefreshView_Click( object sender, EventArgs e )
        {
            RefreshView();
        }

        public void RefreshView()
        {
            m_RemoveRecent.ReLoad();
            lvwRecentDoc.Items.Clear();
            lvwRecentDoc.Items.AddRange( m_RemoveRecent.ToListViewItems() );
            // Clearing the items drops the selection, so the per-item buttons start disabled until
            // ItemSelectionChanged enables them; Remove All is enabled only while at least one
            // document is listed.
            tsbRemoveOne.Enabled = false;
            tsbOpenFolder.Enabled = false;
            tsbRemoveAll.Enabled = m_RemoveRecent.Count > 0;
        }

        private void tsbRemoveOne_Click( object sender, EventArgs e )
        {
            if( lvwRecentDoc.SelectedItems.Count < 1 ) return;
            foreach( ListViewItem item in lvwRecentDoc.SelectedItems )
            {
                // Each selected row is removed by its CHRealName path, and the view is rebuilt
                // once after the loop, so SelectedItems is not changed while it is enumerated.
                m_RemoveRecent.RemoveFile( item.SubItems[CHRealName.Index].Text );
            }
            RefreshView();
        }

        private void tsbRemoveAll_Click( object sender, EventArgs e )
        {
            m_RemoveRecent.RemoveAll();
            RefreshView();
        }

        private void tsbDocOpenFolder_Click( object sender, EventArgs e )
        {
            if( lvwRecentDoc.SelectedItems.Count < 1 ) return;
            string folder;
            foreach( ListViewItem item in lvwRecentDoc.SelectedItems )
            {
                // A bad path or a failed start is logged and the loop moves on to the next
                // selected row.
                try
                {
                    folder = Path.GetDirectoryName( item.SubItems[CHRealName.Index].Text );
                    // Starting a directory path opens it in the shell; three selected rows from
                    // one folder open it three times.
                    Process.Start( folder );
                }
                catch( Exception ex )
                {
                    LanneViaUtils.TraceString( "최근문서 폴더 열기 실패:" + ex.Message );
                }
            }
        }

        private void lvwRecentDoc_KeyUp( object sender, KeyEventArgs e )
        {
            if( e.KeyCode == Keys.F5 )
            {
                RefreshView();
            }
            else if( e.KeyCode == Keys.Delete )
            {
                // Delete reuses the Remove button's click path, including its empty-selection
                // check and the refresh.
                tsbRemoveOne.PerformClick();
            }
        }

        private void lvwRecentDoc_ItemSelectionChanged( object sender, ListViewItemSelectionChangedEventArgs e )
        {
            // Raised once per changed item, so the SelectedItems count, not e.IsSelected, decides
            // the state.
            tsbRemoveOne.Enabled = lvwRecentDoc.SelectedItems.Count > 0;
            tsbOpenFolder.Enabled = lvwRecentDoc.SelectedItems.Count > 0;
        }
    }
}
