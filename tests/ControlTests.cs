using System.IO;
using System.Linq;
using System.Windows.Forms;
using IWshRuntimeLibrary;
using SELRALINListView_;
using Xunit;

namespace Tests
{
    /// <summary>The sorting ListView and the shortcut reader the pages rest on.</summary>
    public class ControlTests
    {
        static string[] Rows(ListView lv)
        {
            return lv.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        [Fact]
        public void RowsSortByTheSortColumnAsNumbersDatesOrText()
        {
            using (Form form = new Form())
            {
                SELRALINListView lv = new SELRALINListView();
                form.Controls.Add(lv);
                form.Show();
                lv.Columns.Add("a");
                lv.Columns.Add("b");
                lv.ISortColumnIndex = 1;
                lv.Items.Add(new ListViewItem(new[] { "ten", "10" }));
                lv.Items.Add(new ListViewItem(new[] { "nine", "9" }));
                lv.Items.Add(new ListViewItem(new[] { "hundred", "100" }));
                lv.DoSorting();
                // Numeric order is 9 < 10 < 100. As text it would be 10, 100, 9.
                Assert.Equal(new[] { "nine", "ten", "hundred" }, Rows(lv));

                lv.BSortASC = false;
                lv.DoSorting();
                Assert.Equal(new[] { "hundred", "ten", "nine" }, Rows(lv));

                // The rows are now hundred, ten, nine, so hundred gets 2026-01-02, ten 2025-12-31
                // and nine 2026-01-01. Ascending by date that gives ten, nine, hundred.
                lv.Items[0].SubItems[1].Text = "2026-01-02 10:00";
                lv.Items[1].SubItems[1].Text = "2025-12-31 09:00";
                lv.Items[2].SubItems[1].Text = "2026-01-01 23:00";
                lv.BSortASC = true;
                lv.DoSorting();
                Assert.Equal(new[] { "ten", "nine", "hundred" }, Rows(lv));
            }
        }

        [Fact]
        public void ColumnClickSortsByThatColumnAndASecondClickReverses()
        {
            using (Form form = new Form())
            {
                SELRALINListView lv = new SELRALINListView();
                lv.View = View.Details;
                lv.Columns.Add("name");
                lv.Columns.Add("size");
                form.Controls.Add(lv);
                form.Show();
                lv.Items.Add(new ListViewItem(new[] { "b", "2" }));
                lv.Items.Add(new ListViewItem(new[] { "a", "10" }));
                lv.Items.Add(new ListViewItem(new[] { "c", "1" }));
                // Items added with the sorter in place come out in ascending column-0 order.
                Assert.Equal(new[] { "a", "b", "c" }, Rows(lv));
                // OnColumnClick is protected, so it is called by reflection as a header click
                // would call it. The virtual call reaches the override.
                System.Reflection.MethodInfo onColumnClick = typeof(ListView).GetMethod("OnColumnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

                // Column 1 is a new column, so the sort is ascending and numeric: 1, 2, 10 gives
                // c, b, a.
                onColumnClick.Invoke(lv, new object[] { new ColumnClickEventArgs(1) });
                Assert.Equal(1, lv.ISortColumnIndex);
                Assert.Equal(new[] { "c", "b", "a" }, Rows(lv));

                // The same column again flips to descending: 10, 2, 1 gives a, b, c.
                onColumnClick.Invoke(lv, new object[] { new ColumnClickEventArgs(1) });
                Assert.False(lv.BSortASC);
                Assert.Equal(new[] { "a", "b", "c" }, Rows(lv));
            }
        }

        [Fact]
        public void HiddenColumnsAreHiddenAndComeBack()
        {
            using (SELRALINListView lv = new SELRALINListView())
            {
                ColumnHeader env = lv.Columns.Add("env", 120);
                // The flag is set while the list is still empty. Assigning HiddenColumns then
                // applies the current flag to the new list.
                lv.HideColumns = true;
                lv.HiddenColumns = new System.Collections.Generic.List<ColumnHeader> { env };
                Assert.Equal(0, env.Width);
                lv.HideColumns = false;
                Assert.Equal(120, env.Width);
            }
        }

        [Fact]
        public void ShortcutTargetComesFromLinkInfoElseTheRelativePath()
        {
            string dir = Path.Combine(Path.GetTempPath(), System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            WshShell shell = new WshShellClass();
            string Target(string lnk) { return ((IWshShortcut)shell.CreateShortcut(lnk)).TargetPath; }

            Assert.Equal("/home/user/사진.jpg", Target(Env.WriteLnk(Path.Combine(dir, "ansi.lnk"), "/home/user/사진.jpg")));
            Assert.Equal(@"C:\Users\사용자\동영상.avi", Target(Env.WriteLnk(Path.Combine(dir, "unicode.lnk"), @"C:\Users\사용자\동영상.avi", true)));
            Assert.Equal(@"..\docs\letter.doc", Target(Env.WriteRelativeLnk(Path.Combine(dir, "relative.lnk"), @"..\docs\letter.doc")));
            // A file that is not a shell link and a file that does not exist both give an empty
            // target.
            File.WriteAllText(Path.Combine(dir, "text.lnk"), "not a shortcut");
            Assert.Equal("", Target(Path.Combine(dir, "text.lnk")));
            Assert.Equal("", Target(Path.Combine(dir, "missing.lnk")));
            Directory.Delete(dir, true);
        }
    }
}
