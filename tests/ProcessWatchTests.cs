using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CalroDex;
using LanneVia;
using LanneVia.Processes;
using Xunit;

namespace Tests
{
    /// <summary>The process watch page: rows for started programs, the filter file, flags, saving.</summary>
    public class ProcessWatchTests : IDisposable
    {
        /// <summary>
        /// The page writes a fresh filter file, starting with "# ", when none exists.
        /// </summary>
        readonly string m_filter = Path.Combine(GLOBAL.Instance.DataPath, "processwatch.txt");

        public ProcessWatchTests()
        {
            File.Delete(m_filter);
        }

        public void Dispose()
        {
            // Every program started by a test is killed here, even after a failed assertion.
            m_started.ForEach(p => p.Kill());
            File.Delete(m_filter);
        }

        readonly List<Process> m_started = new List<Process>();

        /// <summary>Starts a program that waits (killed at the end); gives its path as the page shows it.</summary>
        string Started(string exe)
        {
            // sleep 30 and tail -f /dev/null both keep running long enough for the page to log
            // them.
            m_started.Add(Process.Start(exe, exe.EndsWith("sleep") ? "30" : "-f /dev/null"));
            return exe;
        }

        static ListViewItem Row(ListView lv, string path)
        {
            // Column 2 holds the path; null means the program was not logged or its row was
            // removed.
            return lv.Items.Cast<ListViewItem>().FirstOrDefault(i => i.SubItems[2].Text == path);
        }

        [Fact]
        public void StartedProgramsAreLoggedUnlessFilteredAndTheListIsSaved()
        {
            using (frmMain frm = Env.OpenPage(PageName.ProcessWatch))
            {
                Assert.True(File.ReadAllText(m_filter).StartsWith("# "));
                ListView lv = Env.Find<ListView>(Env.Page(frm), "lvwMain");
                string sleep = Started("/usr/bin/sleep");
                string tail = Started("/usr/bin/tail");
                // Rows arrive asynchronously, so the check polls.
                Assert.True(Env.Until(() => Row(lv, sleep) != null && Row(lv, tail) != null));
                Assert.Matches(@"^\d\d-\d\d \d\d:\d\d:\d\d$", Row(lv, sleep).SubItems[1].Text);

                string saved = Path.GetTempFileName();
                frm.SavePage(saved);
                string text = File.ReadAllText(saved);
                Assert.Contains(sleep, text);
                Assert.Contains(tail, text);

                Env.Select(lv, Row(lv, sleep).Index);
                lv.ContextMenuStrip.Items["tsmiCopyName"].PerformClick();
                Assert.Equal(sleep + Environment.NewLine, Clipboard.GetText());
                lv.ContextMenuStrip.Items["tsmAddFilter"].PerformClick();
                Assert.Null(Row(lv, sleep));
                // Adding a filter removes the row at once and appends the path as a new line of
                // the filter file.
                Assert.EndsWith(sleep + Environment.NewLine, File.ReadAllText(m_filter));

                Started(sleep);
                Started(tail);
                // Each start gets its own row: tail now has two, while the filtered sleep gets
                // none.
                Assert.True(Env.Until(() => lv.Items.Cast<ListViewItem>().Count(i => i.SubItems[2].Text == tail) == 2));
                Assert.Null(Row(lv, sleep));
            }
        }

        [Fact]
        public void FilterLinesIgnoreCaseAndComments()
        {
            // Upper case, leading spaces and a trailing "#" comment must still match the
            // lower-case path.
            File.WriteAllText(m_filter, "# 설명\n  /USR/BIN/SLEEP   # 주석\n");
            using (frmMain frm = Env.OpenPage(PageName.ProcessWatch))
            {
                ListView lv = Env.Find<ListView>(Env.Page(frm), "lvwMain");
                string slept = Started("/usr/bin/sleep");
                string tail = Started("/usr/bin/tail");
                // Waiting for tail first shows the page has caught up, so sleep's absence is not
                // just lateness.
                Assert.True(Env.Until(() => Row(lv, tail) != null));
                Assert.Null(Row(lv, slept));
            }
        }

        [Fact]
        public void AProgramInTheProcessDatabaseShowsItsFlagDescriptionAndColour()
        {
            using (frmMain frm = Env.OpenPage(PageName.ProcessWatch))
            {
                ListView lv = Env.Find<ListView>(Env.Page(frm), "lvwMain");
                string tail = "/usr/bin/tail";
                // Database entries are keyed by the LanneVia form of the path, not the raw path.
                ProcessDBs.Ins.AddProgram(new SetupProgramOneList { LocalName = LanneViaUtils.ConvertToLanneViaPath(tail), Flag = ProgramFlag.광고, Desc = "광고 프로그램" });
                Started(tail);
                Assert.True(Env.Until(() => Row(lv, tail) != null));
                ListViewItem row = Row(lv, tail);
                Assert.Equal("광고", row.SubItems[0].Text);
                Assert.Equal("광고 프로그램", row.SubItems[3].Text);
                Assert.Equal(Color.Red, row.ForeColor);
                Assert.False(ProcessDBs.Ins.FindProgram(LanneViaUtils.ConvertToLanneViaPath(tail)).HasRemoveScript);
            }
        }

        [Fact]
        public void AProcessDatabaseThatCannotBeReadIsNotWrittenOver()
        {
            string path = Path.Combine(GLOBAL.Instance.DataPath, "process.xml");
            string before = File.ReadAllText(path);
            // Cut-off XML that cannot be parsed.
            File.WriteAllText(path, "<ProcessDBSetup><processList>");
            try
            {
                // The constructor is not public; Activator with nonPublic true builds a fresh
                // instance reading the broken file.
                Thread load = new Thread(() => Activator.CreateInstance(typeof(ProcessDBs), true));
                load.Start();
                load.Join();
                // Runs any finalizers of that instance before the file is checked, so a write from
                // one would be seen.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                Assert.Equal("<ProcessDBSetup><processList>", File.ReadAllText(path));
            }
            finally
            {
                File.WriteAllText(path, before);
            }
        }

        [Fact]
        public void EnvPathSkipsSpecialFoldersThatDoNotExist()
        {
            // The test relies on ProgramFiles being empty here; /usr/bin/sleep must then come back
            // unchanged.
            Assert.Equal("", Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles));
            string local = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            Assert.Equal("%LocalApplicationData%/app/run.exe", LanneViaUtils.ConvertToLanneViaPath(local + "/app/run.exe"));
            Assert.Equal("/usr/bin/sleep", LanneViaUtils.ConvertToLanneViaPath("/usr/bin/sleep"));
        }

        [Fact]
        public void FlagColoursFollowTheKoreanFlags()
        {
            Assert.Equal(Color.Red, LanneViaComm.GetTextColor(ProgramFlag.바이러스));
            Assert.Equal(Color.Red, LanneViaComm.GetTextColor(ProgramFlag.제거));
            Assert.Equal(Color.Green, LanneViaComm.GetTextColor(ProgramFlag.필수));
            Assert.Equal(Color.Blue, LanneViaComm.GetTextColor(ProgramFlag.게임));
            Assert.Equal(Color.Black, LanneViaComm.GetTextColor(ProgramFlag.미사용));
            // The string forms match the Korean flag names only; "Virus" falls back to black.
            Assert.Equal(Color.Green, LanneViaComm.GetTextColor("웹보안"));
            Assert.Equal(Color.Black, LanneViaComm.GetTextColor("Virus"));
            Assert.Equal(ProgramFlag.웹보안, LanneViaUtils.StringToProgramFlag("웹보안"));
            // Blank text and unknown text give two different flags.
            Assert.Equal(ProgramFlag.UnKnown, LanneViaUtils.StringToProgramFlag(" "));
            Assert.Equal(ProgramFlag.알수없음, LanneViaUtils.StringToProgramFlag("기타"));
            Assert.True(LanneViaUtils.IsMustDelItem(ProgramFlag.주의));
            Assert.False(LanneViaUtils.IsMustDelItem(ProgramFlag.필수));
        }
    }
}
