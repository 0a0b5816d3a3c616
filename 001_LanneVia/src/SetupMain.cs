/*
 * Holds window and run settings as public fields that start with help hidden, the left menu shown,
 * a Normal window state, EXECount at zero and ExitGood true.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LanneVia
{
    public class SetupMain
    {
        public bool IsShowHelp = false;
        public System.Drawing.Size Size;
        public System.Drawing.Point Location;
        public bool IsShowLeftMenu = true;
        public FormWindowState windowStatus = FormWindowState.Normal;
        public String LastPage = "설치 프로그램";
        public int EXECount = 0;
        public bool ExitGood = true;
    }
}
