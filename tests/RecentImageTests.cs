using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LanneVia;
using Microsoft.Win32;
using SELRALINRecentImages;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Image traces: two Recent shortcuts to images (one whose file is gone) and a Paint entry.
    /// </summary>
    public class RecentImageTests : IDisposable
    {
        const string Paint = @"Software\Microsoft\Windows\CurrentVersion\Applets\Paint\Recent File List";
        /// <summary>
        /// A Recent folder of its own for each test.
        /// </summary>
        readonly string m_recent = Env.NewRecentFolder();
        readonly string m_a, m_b;

        public RecentImageTests()
        {
            // Sizes differ so the preview's size shows which image it holds.
            m_a = NewImage("a.png", 200);
            m_b = NewImage("b.jpg", 30);
            Env.WriteLnk(Path.Combine(m_recent, "a.png.lnk"), m_a);
            // The target does not exist, so its row is marked as a deleted picture.
            Env.WriteLnk(Path.Combine(m_recent, "gone.gif.lnk"), "/nowhere/gone.gif");
            // Not an image: it must survive every removal.
            Env.WriteLnk(Path.Combine(m_recent, "letter.doc.lnk"), "/docs/letter.doc");
            Registry.SetValue(@"HKEY_CURRENT_USER\" + Paint, "File1", m_b);
        }

        public void Dispose()
        {
            // false: no error when a test already removed the key.
            Registry.CurrentUser.DeleteSubKeyTree(Paint, false);
        }

        static string NewImage(string name, int size)
        {
            // A GUID prefix keeps repeated runs from reusing a file.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + name);
            using (Bitmap bmp = new Bitmap(size, size))
                bmp.Save(path);
            return path;
        }

        static string[] Links(string dir)
        {
            return Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(n => n).ToArray();
        }

        [Fact]
        public void RecentImagesProgramListsPreviewsAndRemovesTraces()
        {
            using (SELRALINRecentImages.frmMain frm = new SELRALINRecentImages.frmMain())
            {
                frm.Show();
                Application.DoEvents();
                ListView lv = frm.lvwMain;
                // Only image traces are listed, sorted by path; the document link is left out.
                Assert.Equal(new[] { "/nowhere/gone.gif", m_a, m_b }.OrderBy(p => p), Env.Column(lv, 1));
                Assert.Equal("삭제된 그림", lv.Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == "/nowhere/gone.gif").SubItems[2].Text);

                FrmImage preview = (FrmImage)frm.OwnedForms.Single();
                Env.Select(lv, lv.Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == m_b).Index);
                Image previous = preview.pictureBox1.Image;
                Env.Select(lv, lv.Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == m_a).Index);
                // Width on a disposed Image throws, which shows the previous picture was disposed
                // when the selection changed.
                Assert.Throws<ArgumentException>(() => previous.Width); // released, not left to the collector
                // The preview is the image plus 14 wide and 38 high: 200 × 200 gives 214 × 238.
                Assert.Equal(200 + 14, preview.Width);
                Assert.Equal(200 + 38, preview.Height);

                ToolStrip strip = Env.Find<ToolStrip>(frm, "tsMain");
                strip.Items["tsbHidePreview"].PerformClick();
                Assert.False(preview.Visible);
                strip.Items["tsbPreview"].PerformClick();
                Assert.True(preview.Visible);

                // Removes only the selected a.png link; the Paint entry stays.
                strip.Items["tsRemoveOne"].PerformClick();
                Assert.Equal(new[] { "gone.gif.lnk", "letter.doc.lnk" }, Links(m_recent));
                Assert.Equal(new[] { "File1" }, Registry.CurrentUser.OpenSubKey(Paint).GetValueNames());

                // Leaves the document link, empties the Paint list and shows one placeholder row;
                // it also makes a ClearMyTracksByProcess call with argument 1.
                strip.Items["tsRemoveAll"].PerformClick();
                Assert.Equal(new[] { "letter.doc.lnk" }, Links(m_recent));
                Assert.Empty(Registry.CurrentUser.OpenSubKey(Paint).GetValueNames());
                Assert.Equal("이미지 흔적이 없습니다.", lv.Items.Cast<ListViewItem>().Single().SubItems[1].Text);
                Assert.True(Env.Until(() => File.Exists(Environment.GetEnvironmentVariable("RUNDLL32_LOG"))
                    && File.ReadAllText(Environment.GetEnvironmentVariable("RUNDLL32_LOG")).Contains("InetCpl.cpl,ClearMyTracksByProcess 1")));
            }
        }

        [Fact]
        public void LanneViaRecentImagesPageListsAndRemovesTheSameTraces()
        {
            using (LanneVia.frmMain frm = Env.OpenPage(PageName.Remove_Images))
            {
                ListView lv = Env.Find<ListView>(Env.Page(frm), "lvwMain");
                Assert.Equal(new[] { "/nowhere/gone.gif", m_a, m_b }.OrderBy(p => p), Env.Column(lv, 1));
                // Column 2 shows where each trace lives, here the full registry value path.
                Assert.Contains(@"HKEY_CURRENT_USER\" + Paint + @"\File1", Env.Column(lv, 2));

                Env.Select(lv, lv.Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == m_b).Index);
                Env.Click(frm, "tsRemoveOne");
                Assert.Empty(Registry.CurrentUser.OpenSubKey(Paint).GetValueNames());
                Assert.Equal(new[] { "/nowhere/gone.gif", m_a }.OrderBy(p => p), Env.Column(lv, 1));

                Env.Click(frm, "tsRemoveAll");
                Assert.Empty(lv.Items);
                Assert.Equal(new[] { "letter.doc.lnk" }, Links(m_recent));
            }
        }

        [Fact]
        public void RemovingByIdKeepsTheOtherIdsInPlaceUntilReload()
        {
            SELRALINRecentImages.SELRALINRecentImages images = new SELRALINRecentImages.SELRALINRecentImages();
            images.ReLoad();
            Assert.Equal(3, images.Count);
            int paint = images.m_recentImages.FindIndex(i => i.Type == SELRALINRecentImage.Attribute.HIDDEN);
            int gone = images.m_recentImages.FindIndex(i => i.sValue == "/nowhere/gone.gif");
            // IDs are list indexes; the count stays 3 until ReLoad, so the second ID still points
            // at the gone link.
            images.RemoveByID(paint);
            images.RemoveByID(gone);
            Assert.Equal(3, images.Count);
            images.ReLoad();
            Assert.Equal(new[] { m_a }, images.m_recentImages.Select(i => i.sValue));
        }
    }
}
