/*
 * Runs the application as a single instance with administrator rights. The named mutex is created
 * when the class is first used, and it tells a second launch that one is already running; that
 * launch shows a message, posts WM_SHOWME and quits. Otherwise the arguments are saved in StrArgs.
 * A process without administrator rights relaunches its own executable with the runas verb and
 * ends, while an elevated one runs frmMain.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Security.Principal;
using System.Diagnostics;

namespace LanneVia
{
    static class Program
    {
        /// <summary>
        /// Created with initial ownership, so the first process owns it from the start; in a later
        /// process the name already exists, no ownership is granted and the WaitOne below returns
        /// false.
        /// </summary>
        static Mutex mutex = new Mutex(true, "LanneVia");

        [STAThread]
        static void Main(string[] args)
        {
            if (mutex.WaitOne(TimeSpan.Zero, true) == false)
            {
                MessageBox.Show("LanneVia이 이미 실행중입니다.\n프로그램 창이 보이지 않는다면 트레이아이콘을 확인해 보시고\n트레이아이콘에도 없다면 작업관리자에서 제거한 후 다시 실행해 주세요", "실행에러");
                NativeMethods.PostMessage((IntPtr)0xffff, NativeMethods.WM_SHOWME,
        IntPtr.Zero, IntPtr.Zero);
                return;
            }
            

            StrArgs.AddRange(args);
            // Under UAC, an administrator account's unelevated process also fails this check, so
            // it goes through the elevation prompt as well.
            if (IsAdministrator() == false)
            {
                try
                {
                    Process p = new Process();
                    p.StartInfo = new ProcessStartInfo()
                    {
                        UseShellExecute = true,
                        FileName = Application.ExecutablePath,
                        WorkingDirectory = Application.StartupPath,
                        Verb = "runas"

                    };
                    // Process.Start returns as soon as the new process is launched, and this one
                    // then leaves Main without showing any window.
                    p.Start();
                }
                catch (Exception ex)
                {
                    // A refused elevation prompt arrives here as an exception; its message is
                    // shown and this process ends without running the form.
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new frmMain());
            }
        }
        static public List<string> StrArgs = new List<string>();
        /// <summary>
        /// True only when the first argument is exactly devuser, compared case-sensitively; with no
        /// arguments it is false.
        /// </summary>
        static public bool IsDevelopmentMode
        {
            get
            {
                if (StrArgs.Count >= 1)
                {
                    if (StrArgs[0] == "devuser")
                        return true;
                }
                return false;
            }
        }
        static public bool IsAdministrator()
        {
            WindowsIdentity wi = WindowsIdentity.GetCurrent();
            if (null != wi)
            {
                WindowsPrincipal wp = new WindowsPrincipal(wi);
                return wp.IsInRole(WindowsBuiltInRole.Administrator);
            }
            return false;
        }
    }
}
