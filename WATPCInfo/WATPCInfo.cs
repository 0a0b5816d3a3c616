using System;
using System.Drawing;
using System.Windows.Forms;

namespace LanneVia
{
    /// <summary>
    /// 컴퓨터 정보: WASystemInfo를 PropertyGrid에 보인다. 등록 업체명과 사용자명은 바꿀 수 있다.
    /// </summary>
    static class WATPCInfo
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // This must run before any control is created, which is why it precedes CreateForm.
            // WinForms throws once a window exists.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(CreateForm());
        }

        internal static Form CreateForm()
        {
            Form form = new Form();
            form.Text = "컴퓨터 정보";
            form.ClientSize = new Size(520, 400);
            PropertyGrid grid = new PropertyGrid();
            grid.Dock = DockStyle.Fill;
            grid.SelectedObject = new WASystemInfo();
            form.Controls.Add(grid);
            return form;
        }
    }
}
