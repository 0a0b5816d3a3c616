using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SELRALINListView_;

namespace SELRALINRecentImages
{
    public partial class frmMain : Form
    {
        SELRALINRecentImages m_recentImages = new SELRALINRecentImages();
        FrmImage m_frmImage = new FrmImage();

        public SELRALINListView lvwMain = new SELRALINListView();

        public frmMain()
        {
            InitializeComponent();

            CHFileName = new ColHeader("파일명", 150, HorizontalAlignment.Left, true);
            CHLocation = new ColHeader("위치", 300, HorizontalAlignment.Left, true);
            CHLastDate = new ColHeader("마지막 사용 날짜", 150, HorizontalAlignment.Left, true);
            CHPublisher = new ColHeader("게시자", 100, HorizontalAlignment.Left, true);
            CHInstallDate = new ColHeader("설치일", 80, HorizontalAlignment.Left, true);

            this.lvwMain.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left | AnchorStyles.Right);
            this.lvwMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvwMain.Columns.Add(this.CHFileName);
            this.lvwMain.Columns.Add(this.CHLocation);
            this.lvwMain.Columns.Add(this.CHLastDate);
            this.lvwMain.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lvwMain.ForeColor = System.Drawing.Color.Black;
            this.lvwMain.FullRowSelect = true;
            this.lvwMain.GridLines = true;
            this.lvwMain.GroupLabelText = "Group by :";
            this.lvwMain.GroupsGUIs = false;
            this.lvwMain.HideSelection = false;
            this.lvwMain.HighLightSelectItem = false;
            this.lvwMain.MultiSelect = false;
            this.lvwMain.Name = "lvwProgramList";
            this.lvwMain.ShowGroupLabel = false;
            this.lvwMain.Location = new Point(0, tsMain.Height);
            // The list sits below the toolbar, sized 20 and 40 pixels smaller than the form, and
            // its anchors keep it resizing with the form.
            this.lvwMain.Size = new Size(this.Width - 20, this.Height - this.tsMain.Height - 40);
            this.lvwMain.TabIndex = 10;
            this.lvwMain.ToolStripImage = null;
            this.lvwMain.UseCompatibleStateImageBehavior = false;
            this.lvwMain.View = System.Windows.Forms.View.Details;
            this.lvwMain.VisibleTsMenu = false;
            this.lvwMain.SmallImageList = m_ImgList;

            // The list is initially sorted ascending on the last-date column.
            this.lvwMain.ISortColumnIndex = CHLastDate.Index;
            this.lvwMain.BSortASC = true;

            this.lvwMain.SelectedIndexChanged += new EventHandler(lvwMain_SelectedIndexChanged);
            this.lvwMain.KeyUp += new KeyEventHandler(lvwMain_KeyUp);

            this.Controls.Add(this.lvwMain);

            m_frmImage.Hided += new eventHided(m_frmImage_Hided);
        }

        /// <summary>
        /// Closing the preview window goes through the hide button so the show and hide buttons
        /// swap.
        /// </summary>
        void m_frmImage_Hided(EventArgs e)
        {
            tsbHidePreview.PerformClick();
        }

        void lvwMain_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
                this.RefreshView();
            else if (e.KeyCode == Keys.Delete)
                this.tsRemoveOne.PerformClick();
            else if (e.KeyCode == Keys.Enter)
                this.OpenSelectingFolder();
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            this.RefreshView();
        }

        private void tsRefreshView_Click(object sender, EventArgs e)
        {
            this.RefreshView();
        }

        private void tsOpenFolder_Click(object sender, EventArgs e)
        {
            this.OpenSelectingFolder();
        }

        /// <summary>
        /// 선택된 위치를 탐색기에서 엽니다.
        /// </summary>
        private void OpenSelectingFolder()
        {
            if (this.lvwMain.SelectedItems.Count < 1)
                return;
            foreach (ListViewItem lvItem in this.lvwMain.SelectedItems)
            {
                try
                {
                    // This opens the folder part of the stored full path. A failure on one item is
                    // ignored and the rest still open.
                    System.Diagnostics.Process.Start(Path.GetDirectoryName(lvItem.SubItems[CHLocation.Index].Text));
                }
                catch
                {

                }
            }
        }
        
        /// <summary>
        /// 선택 제거
        /// </summary>
        private void tsRemoveOne_Click(object sender, EventArgs e)
        {
            if (this.lvwMain.SelectedItems.Count < 1)
                return;
            try
            {
                foreach (ListViewItem lvItem in this.lvwMain.SelectedItems)
                {
                    try
                    {
                        // Name holds the index into m_recentImages. A row is removed only if
                        // RemoveByID did not throw.
                        m_recentImages.RemoveByID(Convert.ToInt16(lvItem.Name));
                        lvItem.Remove();
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
                // Failures on a single item are swallowed inside the loop. Only a failure of the
                // loop itself triggers a full reload.
                RefreshView();
            }
        }

        /// <summary>
        /// 전체 제거
        /// </summary>
        private void tsRemoveAll_Click(object sender, EventArgs e)
        {
            try
            {
                m_recentImages.RemoveAll();
            }
            catch
            {

            }
            try
            {
                // This runs Internet Options' clear-tracks command after the collection is
                // cleared. RefreshView runs only if Start succeeds.
                System.Diagnostics.Process.Start("rundll32.exe", "InetCpl.cpl,ClearMyTracksByProcess 1");
                RefreshView();
            }
            catch
            {
            }
        }

        internal void RefreshView()
        {
            // The collection is reloaded first so that the rows are rebuilt from the current
            // state.
            m_recentImages.ReLoad();

            this.lvwMain.Items.Clear();
            m_ImgList.Images.Clear();
            int i = 0;
            this.lvwMain.BeginUpdate();

            // Each row's Name is set to its position in m_recentImages, and the selection and
            // removal handlers convert it back to that position.
            foreach (SELRALINRecentImage recentImage in m_recentImages.m_recentImages)
            {
                // Eight blank cells exist so SubItems[column.Index] is valid for every column
                // index, even though only three columns are added.
                ListViewItem lvItem = new ListViewItem(new string[] { "", "", "", "", "", "", "", "" });
                try
                {
                    lvItem.SubItems[CHFileName.Index].Text = Path.GetFileName(recentImage.sValue);
                    lvItem.SubItems[CHLocation.Index].Text = recentImage.sValue;

                    // Only files that still exist get a date and a thumbnail. Missing ones are
                    // labelled as a deleted picture.
                    if (File.Exists(recentImage.sValue))
                    {
                        FileInfo fi = new FileInfo(recentImage.sValue);
                        if (fi != null)
                        {
                            if (fi.Exists)
                                lvItem.SubItems[CHLastDate.Index].Text = fi.LastAccessTime.ToString();
                            else
                                lvItem.SubItems[CHLastDate.Index].Text = "삭제된 그림";
                        }
                        else
                            lvItem.SubItems[CHLastDate.Index].Text= " ";



                        // A file that is not a picture keeps its row, without a thumbnail.
                        try
                        {
                            Image img = System.Drawing.Image.FromFile(recentImage.sValue);
                            Image imgThumb = img.GetThumbnailImage(32, 32, null, System.IntPtr.Zero);
                            img.Dispose();

                            m_ImgList.Images.Add(imgThumb);
                            lvItem.ImageIndex = m_ImgList.Images.Count - 1;
                        }
                        catch
                        {
                        }
                        
                    }
                    else
                        lvItem.SubItems[CHLastDate.Index].Text = "삭제된 그림";

                    lvItem.Name = i.ToString();
                    this.lvwMain.Items.Add(lvItem);
                }
                catch
                {
                }

                // The counter is advanced outside the try so that positions stay aligned with the
                // collection even when an entry throws and gets no row.
                i++;
            }

            if (m_recentImages.m_recentImages.Count == 0)
            {
                // This placeholder row has no Name, so the selection handler's Convert.ToInt32
                // throws on it and its catch skips the row.
                this.lvwMain.Items.Add(new ListViewItem(new string[] { "", "이미지 흔적이 없습니다.", "", "", "", "", "", "" }));
            }

            this.lvwMain.EndUpdate();

            // 정렬 컬럼
            lvwMain.DoSorting();


            // 버튼 상태 설정
            tsRemoveOne.Enabled = false;
            tsOpenFolder.Enabled = false;

            // Remove-all is enabled only when entries exist.
            tsRemoveAll.Enabled = ( m_recentImages.Count > 0);
           
        }

        #region 항목 선택시 액션 처리(ListView)

        /// <summary>
        /// 리스트 항목이 선택된 경우 액션을 처리합니다.
        /// </summary>
        void lvwMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool bRemoveable = true;

            if (this.lvwMain.SelectedItems.Count > 0)
            {
                int i;
                SELRALINRecentImage selralinRecent;
                foreach (ListViewItem lvItem in this.lvwMain.SelectedItems)
                {
                    try
                    {
                        i = Convert.ToInt32(lvItem.Name);
                        selralinRecent = m_recentImages[i];
                        // A HIDDEN entry is marked not removable when its HiddenPath has more
                        // bytes than characters in the system default encoding. For example,
                        // "사진.jpg" is 6 characters but 8 bytes under a Korean code page.
                        if (selralinRecent.Type == SELRALINRecentImage.Attribute.HIDDEN &&
                            selralinRecent.HiddenPath.Length != System.Text.Encoding.Default.GetByteCount(selralinRecent.HiddenPath))
                            bRemoveable = false;
                    }
                    catch
                    {
                    }
                }
            }
            else
            {
                bRemoveable = false;
            }

            try
            {
                // The previous preview is released before the next one is shown.
                if (m_frmImage.pictureBox1.Image != null)
                    m_frmImage.pictureBox1.Image.Dispose();
                m_frmImage.pictureBox1.Image = null;

                // 선택된 이미지 설정
                if (this.lvwMain.SelectedItems.Count > 0)
                {
                    int i = Convert.ToInt32(this.lvwMain.SelectedItems[0].Name);
                    SELRALINRecentImage selralinRecent = m_recentImages[i];
                    if (File.Exists(selralinRecent.sValue))
                    {
                        Image img = Image.FromFile(selralinRecent.sValue);
                        m_frmImage.pictureBox1.Image = img;
                        // The window is the image size plus the window frame. For example, a
                        // 640x480 image gives a 654x518 window.
                        m_frmImage.Height = img.Height + 38;
                        m_frmImage.Width = img.Width + 14;
                    }
                }
                else
                {
                    // With nothing selected, the picture stays cleared and the window shrinks to
                    // 50x100.
                    m_frmImage.Height = 100;
                    m_frmImage.Width = 50;
                }
            }
            catch 
            {
            }

            tsRemoveOne.Enabled = bRemoveable;

            tsRemoveOne.Enabled = bRemoveable && this.lvwMain.SelectedItems.Count > 0;

            tsOpenFolder.Enabled = this.lvwMain.SelectedItems.Count > 0;
        }
        #endregion


        private void tsbPreview_Click(object sender, EventArgs e)
        {
            m_frmImage.Show(this);

            this.tsbPreview.Visible = false;
            this.tsbHidePreview.Visible = true;
        }

        private void tsbHidePreview_Click(object sender, EventArgs e)
        {
            m_frmImage.Hide();

            this.tsbPreview.Visible = true;
            this.tsbHidePreview.Visible = false;
        }

        private void tsbHomepage_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://homepage.example/472");
        }

        private void frmMain_Shown(object sender, EventArgs e)
        {
            // The preview is owned by the main window and placed 200 pixels right of its left
            // edge, at the same top.
            m_frmImage.Left = this.Left + 200;
            m_frmImage.Top = this.Top;
            m_frmImage.Show(this);
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // ForceClose is needed because the preview's own closing handler would otherwise
            // cancel the close and only hide it.
            m_frmImage.ForceClose();
            Application.Exit();
        }
    }
}
