using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    /// <summary>What the PC manager page starts: EvtaBex (IE traces) and WATPCInfo (PC information).</summary>
    public class PCManagerTests : IDisposable
    {
        /// <summary>
        /// Both keys are changed by the tests; Dispose puts back the values read below.
        /// </summary>
        const string IE = @"HKEY_LOCAL_MACHINE\Software\Microsoft\Internet Explorer";
        const string NT = @"HKEY_LOCAL_MACHINE\Software\Microsoft\Windows NT\CurrentVersion";
        /// <summary>
        /// Each rundll32 call the forms make shows up as one line in this file.
        /// </summary>
        readonly string m_log = Environment.GetEnvironmentVariable("RUNDLL32_LOG");
        // HKEY_LOCAL_MACHINE is one store for the whole machine under Mono: put back what was there.
        readonly object m_svcVersion = Registry.GetValue(IE, "svcVersion", null);
        readonly object m_owner = Registry.GetValue(NT, "RegisteredOwner", null);

        public PCManagerTests()
        {
            // Starting without the log means Calls sees only this test's lines.
            File.Delete(m_log);
        }

        public void Dispose()
        {
            Restore(@"Software\Microsoft\Internet Explorer", "svcVersion", m_svcVersion);
            Restore(@"Software\Microsoft\Windows NT\CurrentVersion", "RegisteredOwner", m_owner);
        }

        /// <summary>
        /// A null "before" means the value was absent, so it is deleted; a value read earlier
        /// implies the key exists for SetValue.
        /// </summary>
        static void Restore(string key, string name, object before)
        {
            using (RegistryKey k = Registry.LocalMachine.OpenSubKey(key, true))
                if (before != null)
                    k.SetValue(name, before);
                else
                    k?.DeleteValue(name, false);
        }

        static EvtaBex.Form1 OpenEvtaBex(string svcVersion)
        {
            // SetValue creates the key if missing; deleting the value afterwards leaves the key
            // without svcVersion, which the form must treat as an unknown version.
            Registry.SetValue(IE, "svcVersion", svcVersion ?? "");
            if (svcVersion == null)
                Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Internet Explorer", true).DeleteValue("svcVersion");
            EvtaBex.Form1 form = new EvtaBex.Form1();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Waits for at least count lines, then deletes the log so the next check starts empty.
        /// </summary>
        string[] Calls(int count)
        {
            Env.Until(() => File.Exists(m_log) && File.ReadAllLines(m_log).Length >= count);
            // Sorted as text so the order of calls does not matter: "16", "32", "8" sort with "8"
            // last.
            string[] calls = File.ReadAllLines(m_log).OrderBy(l => l).ToArray();
            File.Delete(m_log);
            return calls;
        }

        [Fact]
        public void EvtaBexShowsTheVersionAndClearsTheCheckedTraces()
        {
            using (EvtaBex.Form1 form = OpenEvtaBex("11.0.9600.16428"))
            {
                // Only the major part of "11.0.9600.16428" is shown.
                Assert.Equal("IE Version: 11", Env.Find<Label>(form, "lblIEVersion").Text);
                Env.Find<Button>(form, "btnRemoveAll").PerformClick();
                // With every box checked, one call with 255 is made instead of one per item.
                Assert.Equal(new[] { "InetCpl.cpl,ClearMyTracksByProcess 255" }, Calls(1));

                CheckBox all = Env.Find<CheckBox>(form, "chbDeleteAll");
                all.Checked = false;
                Assert.All(Env.Find<GroupBox>(form, "groupBox1").Controls.Cast<CheckBox>(), c => Assert.False(c.Checked));
                Env.Find<CheckBox>(form, "chbCookie").Checked = true;
                Env.Find<CheckBox>(form, "chbHistory").Checked = true;
                Env.Find<Button>(form, "btnRemoveAll").PerformClick();
                // Each checked box gives its own call.
                Assert.Equal(new[] { "InetCpl.cpl,ClearMyTracksByProcess 1", "InetCpl.cpl,ClearMyTracksByProcess 2" }, Calls(2));

                // Items unchecked under a checked delete-all box are kept.
                all.Checked = true;
                Env.Find<CheckBox>(form, "chbCookie").Checked = false;
                Env.Find<CheckBox>(form, "chbHistory").Checked = false;
                Env.Find<Button>(form, "btnRemoveAll").PerformClick();
                Assert.Equal(new[] { "InetCpl.cpl,ClearMyTracksByProcess 16", "InetCpl.cpl,ClearMyTracksByProcess 32", "InetCpl.cpl,ClearMyTracksByProcess 8" }, Calls(3));

                // These three boxes give the same three calls as the kept items above, so they
                // must map to the same values.
                all.Checked = false;
                foreach (string name in new[] { "chbTemporaryInternetFiles", "chbFormData", "chbPasswords" })
                    Env.Find<CheckBox>(form, name).Checked = true;
                Env.Find<Button>(form, "btnRemoveAll").PerformClick();
                Assert.Equal(new[] { "InetCpl.cpl,ClearMyTracksByProcess 16", "InetCpl.cpl,ClearMyTracksByProcess 32", "InetCpl.cpl,ClearMyTracksByProcess 8" }, Calls(3));

                Env.Find<Button>(form, "btnRemoveAllWithSettings").PerformClick();
                Assert.Equal(new[] { "InetCpl.cpl,ClearMyTracksByProcess 4351" }, Calls(1));
            }
        }

        [Theory]
        [InlineData(null, "IE Version: 알수없음")]
        [InlineData("6.0.2900.5512", "현재 버전:6.0.2900.5512")]
        public void EvtaBexRefusesIE6OrAnUnknownVersion(string version, string shown)
        {
            using (EvtaBex.Form1 form = OpenEvtaBex(version))
            {
                Label label = Env.Find<Label>(form, "lblIEVersion");
                Assert.StartsWith("IE 6 이하는 지원하지 않습니다.", label.Text);
                // Both an absent value and a 6.x version disable every removal control and colour
                // the label red.
                Assert.Contains(version == null ? "현재 버전:1.1" : shown, label.Text);
                Assert.Equal(Color.Red, label.ForeColor);
                Assert.False(Env.Find<Button>(form, "btnRemoveAll").Enabled);
                Assert.False(Env.Find<Button>(form, "btnRemoveAllWithSettings").Enabled);
                Assert.False(Env.Find<CheckBox>(form, "chbDeleteAll").Enabled);
            }
        }

        [Theory]
        [InlineData("Internet Explorer 기록", "/EvtaBex.exe")]
        [InlineData("컴퓨터 정보", "/WATPCInfo.exe")]
        public void PCManagerTileStartsItsProgramFromLanneViasFolder(string tile, string exe)
        {
            string started = null;
            int pid = 0;
            bool returned = false, runningAfterReturn = false;
            // Finds the started tool through /proc, checks it outlives the double-click, then
            // kills it so it does not outlast the test.
            Thread killer = new Thread(() =>
            {
                // Up to 300 scans 50 ms apart, about 15 s, until the tool's command line appears.
                for (int i = 0; i < 300 && started == null; i++, Thread.Sleep(50))
                    foreach (string dir in Directory.GetDirectories("/proc").Where(d => char.IsDigit(Path.GetFileName(d)[0])))
                    {
                        string cmd = "";
                        // A process can exit between listing and reading; its empty command line
                        // then matches nothing.
                        try { cmd = File.ReadAllText(dir + "/cmdline").Replace('\0', ' '); } catch (IOException) { }
                        if (cmd.Contains(Application.StartupPath + exe) && !cmd.Contains("xunit"))
                        {
                            started = cmd;
                            pid = int.Parse(Path.GetFileName(dir));
                        }
                    }
                // The page does not wait for the tool: the double-click is over while it still runs.
                for (int i = 0; i < 100 && !returned; i++)
                    Thread.Sleep(50);
                // True only if the double-click returned before the tool was killed.
                runningAfterReturn = returned;
                if (pid != 0)
                    Process.GetProcessById(pid).Kill();
            });
            killer.Start();
            using (LanneVia.frmMain frm = Env.OpenPage(LanneVia.PageName.ManagerPC))
            {
                ListView lv = Env.Find<ListView>(Env.Page(frm), "lvwPCManager");
                Env.Select(lv, lv.Items.Cast<ListViewItem>().Single(i => i.Text == tile).Index);
                // OnDoubleClick is protected; calling it through reflection raises DoubleClick on
                // the selected tile.
                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lv, new object[] { EventArgs.Empty });
                returned = true;
            }
            killer.Join();
            Assert.NotNull(started);
            Assert.True(runningAfterReturn);
        }

        [Fact]
        public void PCInfoShowsTheSystemAndWritesTheRegisteredUser()
        {
            // A known owner lets the grid's value be checked; Dispose restores the real one.
            Registry.SetValue(NT, "RegisteredOwner", "before");
            using (Form form = LanneVia.WATPCInfo.CreateForm())
            {
                form.Show();
                object info = form.Controls.OfType<PropertyGrid>().Single().SelectedObject;
                PropertyDescriptorCollection props = TypeDescriptor.GetProperties(info);
                Assert.Equal("before", props["윈도우등록사용자명"].GetValue(info));
                Assert.Matches(@"^\d{4}년 \d\d월 \d\d일  \d\d:\d\d:\d\d", (string)props["윈도우설치일"].GetValue(info));
                Assert.Equal(Environment.MachineName, props["컴퓨터명"].GetValue(info));

                // Setting the grid property writes straight through to RegisteredOwner.
                props["윈도우등록사용자명"].SetValue(info, "홍길동");
                Assert.Equal("홍길동", Registry.GetValue(NT, "RegisteredOwner", null));
            }
        }
    }
}
