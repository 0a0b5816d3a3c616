using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Tests
{
    /// <summary>
    /// What the tests share: a Recent folder written to Mono's registry as Windows keeps it,
    /// .lnk files in the Shell Link format, waiting on the message loop, and closing a MessageBox.
    /// </summary>
    static class Env
    {
        public const string ShellFolders = @"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders";

        /// <summary>A fresh, empty Recent folder named by Shell Folders\Recent.</summary>
        public static string NewRecentFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "recent-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Registry.SetValue(ShellFolders, "Recent", dir);
            return dir;
        }

        public static string NewFile(string name)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + "-" + name);
            File.WriteAllText(path, "x");
            return path;
        }

        /// <summary>A shortcut whose LinkInfo holds the target as its local base path (ANSI or Unicode).</summary>
        public static string WriteLnk(string lnkPath, string target, bool unicode = false)
        {
            byte[] path = unicode ? Encoding.Unicode.GetBytes(target + "\0") : Encoding.Default.GetBytes(target + "\0");
            byte[] suffix = unicode ? new byte[2] : new byte[1];
            int headerSize = unicode ? 0x24 : 0x1C;
            byte[] volume = new byte[0x11];
            BitConverter.GetBytes(0x11).CopyTo(volume, 0);
            BitConverter.GetBytes(0x10).CopyTo(volume, 12);
            int volumeAt = headerSize, pathAt = volumeAt + volume.Length, suffixAt = pathAt + path.Length;
            int size = suffixAt + suffix.Length;
            byte[] info = new byte[size];
            int[] fields = unicode
                ? new[] { size, headerSize, 1, volumeAt, 0, 0, 0, pathAt, suffixAt }
                : new[] { size, headerSize, 1, volumeAt, pathAt, 0, suffixAt };
            for (int i = 0; i < fields.Length; i++)
                BitConverter.GetBytes(fields[i]).CopyTo(info, i * 4);
            volume.CopyTo(info, volumeAt);
            path.CopyTo(info, pathAt);
            File.WriteAllBytes(lnkPath, Header(0x2).Concat(info).Concat(new byte[4]).ToArray());
            return lnkPath;
        }

        /// <summary>A shortcut with no LinkInfo, only a (Unicode) relative path string.</summary>
        public static string WriteRelativeLnk(string lnkPath, string relative)
        {
            byte[] count = BitConverter.GetBytes((ushort)relative.Length);
            File.WriteAllBytes(lnkPath, Header(0x8 | 0x80).Concat(count).Concat(Encoding.Unicode.GetBytes(relative)).ToArray());
            return lnkPath;
        }

        static byte[] Header(int flags)
        {
            byte[] h = new byte[0x4C];
            BitConverter.GetBytes(0x4C).CopyTo(h, 0);
            new Guid("00021401-0000-0000-C000-000000000046").ToByteArray().CopyTo(h, 4);
            BitConverter.GetBytes(flags).CopyTo(h, 0x14);
            return h;
        }

        /// <summary>Pumps the message loop until the condition holds or the time runs out.</summary>
        public static bool Until(Func<bool> condition, int milliseconds = 10000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!condition())
            {
                if (sw.ElapsedMilliseconds > milliseconds)
                    return false;
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>The caption of the MessageBox that CloseMessageBox closed, once it has.</summary>
        public static string ClosedCaption;

        /// <summary>Runs the action and closes the first MessageBox it opens; returns its caption.</summary>
        public static string CloseMessageBox(Action action)
        {
            ClosedCaption = null;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox"));
                if (box == null) return;
                ClosedCaption = box.Text;
                timer.Stop();
                box.Close();
            };
            timer.Start();
            action();
            timer.Dispose();
            return ClosedCaption;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>The main window, shown (on the given page), with a Recent folder as Windows has.</summary>
        public static LanneVia.frmMain OpenPage(LanneVia.PageName page)
        {
            if (Registry.GetValue(ShellFolders, "Recent", null) == null)
                NewRecentFolder();
            LanneVia.frmMain frm = new LanneVia.frmMain();
            frm.Show();
            if (page != LanneVia.PageName.None)
                frm.ShowPage(page);
            Application.DoEvents();
            return frm;
        }

        /// <summary>The page the main window shows now.</summary>
        public static Form Page(Form frm)
        {
            return Find<Panel>(frm, "pnlPage").Controls.Cast<Form>().Single(f => f.Visible);
        }

        /// <summary>Clicks a button of the page's toolbar that the main window hosts.</summary>
        public static void Click(Form frm, string button)
        {
            ToolStrip strip = (ToolStrip)Find<Panel>(frm, "pnlToolbar").Controls[0];
            strip.Items[button].PerformClick();
            Application.DoEvents();
        }

        public static void Select(ListView lv, int index)
        {
            lv.SelectedItems.Clear();
            lv.Items[index].Selected = true;
            Application.DoEvents();
        }

        public static string[] Column(ListView lv, int column)
        {
            return lv.Items.Cast<ListViewItem>().Select(i => i.SubItems[column].Text).OrderBy(t => t).ToArray();
        }
    }
}
