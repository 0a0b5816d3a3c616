using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LanneVia;
using LanneVia.Forms;
using LanneVia.Remove;
using Xunit;

namespace Tests
{
    public class MainWindowTests : IDisposable
    {
        /// <summary>
        /// Each test starts from a first run: with no setup.xml there is no saved window place,
        /// size or page.
        /// </summary>
        readonly string m_setupPath = Path.Combine(GLOBAL.Instance.DataPath, "setup.xml");

        public MainWindowTests()
        {
            File.Delete(m_setupPath);
        }

        public void Dispose()
        {
            // Deleting again afterwards keeps one class's saved state out of the next one.
            File.Delete(m_setupPath);
        }

        static frmMain Open()
        {
            return Env.OpenPage(PageName.None);
        }

        [Fact]
        public void EachPageIsChosenFromTheMenuWithItsTitleDescriptionAndToolbar()
        {
            using (frmMain frm = Open())
            {
                ToolStripMenuItem pages = (ToolStripMenuItem)frm.MainMenuStrip.Items[1];
                Assert.Equal(new[] { "최근 문서", "최근 이미지", "최근 동영상", "최근 실행", "프로세스 감시", "컴퓨터 관리", "프로그램 정보" },
                    pages.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
                Panel toolbar = Env.Find<Panel>(frm, "pnlToolbar");
                Panel pagePanel = Env.Find<Panel>(frm, "pnlPage");
                foreach (ToolStripItem item in pages.DropDownItems)
                {
                    item.PerformClick();
                    // Pumps pending messages so the page chosen by the click is shown before it is
                    // inspected.
                    Application.DoEvents();
                    // Exactly one page form is visible at a time; choosing another hides the
                    // previous one.
                    Form shown = pagePanel.Controls.Cast<Form>().Single(f => f.Visible);
                    ILanneViaPageHelpInfo info = (ILanneViaPageHelpInfo)shown;
                    Assert.Equal(item.Text, info.Title);
                    Assert.Equal(info.Title, Env.Find<Label>(frm, "lblTitle").Text);
                    Assert.Equal(info.Description, Env.Find<Label>(frm, "lblDescription").Text);
                    Assert.Equal(!string.IsNullOrEmpty(info.HelpURL), Env.Find<LinkLabel>(frm, "linkHelp").Visible);
                    Assert.Equal(info.TsMenu != null, toolbar.Visible);
                    if (info.TsMenu != null)
                        Assert.Same(toolbar, info.TsMenu.Parent);
                }
            }
        }

        [Fact]
        public void WindowPlaceSizeAndPageComeBackAtTheNextStart()
        {
            using (frmMain frm = Open())
            {
                // With setup.xml gone, the first start shows the recent documents page.
                Assert.IsType<FrmRecentDoc>(Env.Page(frm));
                frm.Location = new Point(40, 30);
                frm.Size = new Size(700, 500);
                frm.ShowPage(PageName.Remove_Movies);
                frm.Close();
            }
            using (frmMain frm = Open())
            {
                Assert.IsType<FrmRecentMovie>(Env.Page(frm));
                Assert.Equal(new Size(700, 500), frm.Size);
                Assert.Equal(new Point(40, 30), frm.Location);
                frm.Close();
            }
            string xml = File.ReadAllText(m_setupPath);
            // Each of the two opens counts as a start, and the count is kept in setup.xml.
            Assert.Contains("<EXECount>2</EXECount>", xml);
        }

        [Fact]
        public void ShowMeMessageRestoresAMinimizedWindow()
        {
            using (frmMain frm = Open())
            {
                frm.WindowState = FormWindowState.Minimized;
                Message m = Message.Create(frm.Handle, NativeMethods.WM_SHOWME, IntPtr.Zero, IntPtr.Zero);
                // WndProc is protected, so reflection delivers the message directly, with no
                // message loop needed.
                typeof(Form).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, new object[] { m });
                Assert.Equal(FormWindowState.Normal, frm.WindowState);
            }
        }
    }
}
