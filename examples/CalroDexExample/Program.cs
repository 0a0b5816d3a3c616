using System;
using System.Drawing;
using System.Windows.Forms;
using CalroDex;
using LanneVia;

namespace CalroDexExample
{
    /// <summary>
    /// CalroDex 의견 패널을 담은 창. 보낸 의견(CommentOK)을 업데이트 서버에 넘긴다.
    /// </summary>
    public class FrmComment : Form
    {
        public readonly SELRALINServer Server = new SELRALINServer();

        public FrmComment()
        {
            Text = "CalroDex 예제";
            ClientSize = new Size(620, 90);
            CalroDex.CalroDex panel = new CalroDex.CalroDex();
            panel.Dock = DockStyle.Fill;
            panel.RefreshView(new BottomPanelInfo
            {
                NowComment = new CommentDisplayInfo { ID = 1, Title = "LanneVia", ForeColor = Color.Blue, CommentCnt = 0 }
            });
            panel.CommentOK += comment => Server.SendComment(comment);
            Controls.Add(panel);
            // Connect runs after the panel and its CommentOK handler are in place. It runs while
            // the window is built, before Application.Run shows it.
            Server.Connect();
        }

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new FrmComment());
        }
    }
}
