using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LanneVia;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    /// <summary>The recent documents, movies and run pages of the main window.</summary>
    public class RecentTracePageTests : IDisposable
    {
        const string Explorer = @"Software\Microsoft\Windows\CurrentVersion\Explorer";
        const string MediaPlayer = @"Software\Microsoft\MediaPlayer\Player\RecentFileList";
        /// <summary>
        /// A Recent folder of its own for each test.
        /// </summary>
        readonly string m_recent = Env.NewRecentFolder();

        public void Dispose()
        {
            // false: tests that never created these keys must not fail here.
            Registry.CurrentUser.DeleteSubKeyTree(MediaPlayer, false);
            Registry.CurrentUser.DeleteSubKeyTree(Explorer + @"\RunMRU", false);
        }

        [Fact]
        public void RecentDocumentsAreListedAndRemoved()
        {
            Env.WriteLnk(Path.Combine(m_recent, "a.txt.lnk"), Env.NewFile("a.txt"));
            Env.WriteLnk(Path.Combine(m_recent, "b.hwp.lnk"), Env.NewFile("b.hwp"));
            string appData = Environment.GetEnvironmentVariable("APPDATA");
            // Links in these two Recent folders under APPDATA are listed with the ones in Recent.
            string[] office = { Path.Combine(appData, "Hnc/Office/Recent/hangul.hwp.lnk"), Path.Combine(appData, "Microsoft/Office/Recent/budget.xlsx.lnk") };
            foreach (string lnk in office)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(lnk));
                // Each link is named after the file it points to, plus ".lnk".
                Env.WriteLnk(lnk, Env.NewFile(Path.GetFileNameWithoutExtension(lnk)));
            }
            using (frmMain frm = Env.OpenPage(PageName.Remove_Docs))
            {
                ListView lv = Env.Find<ListView>(frm, "lvwRecentDoc");
                Assert.Equal(new[] { "a.txt", "b.hwp", "budget.xlsx", "hangul.hwp" }, Env.Column(lv, 0));
                // Column 2 holds each link's path.
                Assert.Equal(new[] { Path.Combine(m_recent, "a.txt.lnk"), Path.Combine(m_recent, "b.hwp.lnk") }.Concat(office).OrderBy(t => t), Env.Column(lv, 2));

                Env.Select(lv, lv.Items.Cast<ListViewItem>().First(i => i.Text == "a.txt").Index);
                Env.Click(frm, "tsbRemoveOne");
                Assert.Equal(new[] { "b.hwp.lnk" }, Directory.GetFiles(m_recent).Select(Path.GetFileName));
                Assert.Equal(new[] { "b.hwp", "budget.xlsx", "hangul.hwp" }, Env.Column(lv, 0));

                Env.Click(frm, "tsbRemoveAll");
                Assert.Empty(Directory.GetFiles(m_recent));
                // Remove all deletes the links under APPDATA too.
                Assert.All(office, lnk => Assert.False(File.Exists(lnk)));
                Assert.Empty(lv.Items);
            }
        }

        [Fact]
        public void RecentMoviesFromMediaPlayerAndRecentShortcutsAreListedAndRemoved()
        {
            // Media player entries and movie links in Recent are listed together; the document
            // link is not.
            Registry.SetValue(@"HKEY_CURRENT_USER\" + MediaPlayer, "File0", "/movies/clip.wmv");
            Registry.SetValue(@"HKEY_CURRENT_USER\" + MediaPlayer, "File1", "/movies/show.mpg");
            Env.WriteLnk(Path.Combine(m_recent, "movie.avi.lnk"), "/movies/movie.avi");
            Env.WriteLnk(Path.Combine(m_recent, "letter.doc.lnk"), "/docs/letter.doc");
            using (frmMain frm = Env.OpenPage(PageName.Remove_Movies))
            {
                ListView lv = Env.Find<ListView>(frm, "lvwRecentMovie");
                Assert.Equal(new[] { "/movies/clip.wmv", "/movies/movie.avi", "/movies/show.mpg" }, Env.Column(lv, 0));

                Env.Select(lv, lv.Items.Cast<ListViewItem>().First(i => i.Text == "/movies/clip.wmv").Index);
                Env.Click(frm, "tsRecentMovieRemoveOne");
                // Removing clip.wmv deletes only its own value, File0.
                Assert.Equal(new[] { "File1" }, Registry.CurrentUser.OpenSubKey(MediaPlayer).GetValueNames());
                Assert.Equal(new[] { "/movies/movie.avi", "/movies/show.mpg" }, Env.Column(lv, 0));

                Env.Click(frm, "tsRecentMovieRemoveAll");
                Assert.Empty(lv.Items);
                Assert.Empty(Registry.CurrentUser.OpenSubKey(MediaPlayer).GetValueNames());
                Assert.Equal(new[] { "letter.doc.lnk" }, Directory.GetFiles(m_recent).Select(Path.GetFileName));
            }
        }

        [Fact]
        public void RecentRunCommandsAreListedAndRemoved()
        {
            string runMru = @"HKEY_CURRENT_USER\" + Explorer + @"\RunMRU";
            // The list shows each command without its trailing "\1".
            Registry.SetValue(runMru, "a", "notepad\\1");
            Registry.SetValue(runMru, "b", "cmd\\1");
            Registry.SetValue(runMru, "MRUList", "ba");
            using (frmMain frm = Env.OpenPage(PageName.Remove_Run))
            {
                ListView lv = Env.Find<ListView>(frm, "lvwRecentRun");
                Assert.Equal(new[] { "cmd", "notepad" }, Env.Column(lv, 0));

                Env.Select(lv, lv.Items.Cast<ListViewItem>().First(i => i.Text == "notepad").Index);
                Env.Click(frm, "tsbRemoveOne");
                // Removing a command deletes its value but keeps MRUList.
                Assert.Equal(new[] { "b", "MRUList" }, Registry.CurrentUser.OpenSubKey(Explorer + @"\RunMRU").GetValueNames().OrderBy(n => n));
                Assert.Equal(new[] { "cmd" }, Env.Column(lv, 0));

                Env.Click(frm, "tsbRemoveAll");
                Assert.Empty(lv.Items);
                // Even after removing everything, MRUList remains.
                Assert.Equal(new[] { "MRUList" }, Registry.CurrentUser.OpenSubKey(Explorer + @"\RunMRU").GetValueNames());
            }
        }
    }
}
