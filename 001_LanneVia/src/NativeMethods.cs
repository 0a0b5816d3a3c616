using System;
using System.Runtime.InteropServices;

namespace LanneVia
{
    /// <summary>
    /// 두 번째 실행이 이미 떠 있는 창에게 자신을 보이라고 알리는 메시지.
    /// user32가 없는 곳(Mono)에서도 이 클래스는 올라온다.
    /// </summary>
    internal static class NativeMethods
    {
        public static readonly int WM_SHOWME = RegisterShowMe();

        [DllImport("user32")]
        public static extern bool PostMessage(IntPtr hwnd, int msg, IntPtr wparam, IntPtr lparam);

        [DllImport("user32")]
        static extern int RegisterWindowMessage(string message);

        static int RegisterShowMe()
        {
            try
            {
                return RegisterWindowMessage("WM_SHOWME");
            }
            catch (Exception)
            {
                // WM_APP 영역의 고정 값
                return 0x8000 + 0x5e;
            }
        }
    }
}
