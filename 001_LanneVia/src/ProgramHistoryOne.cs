using System;
using System.Windows.Forms;
using CalroDex;

namespace LanneVia
{
    /// <summary>
    /// this class is made for HistoryProgram parsing.
    /// </summary>
    public class ProgramHistoryOne
    {
        /// <summary>
        /// Filled in while parsing program install history. dtInstalled defaults to the moment the
        /// record is created, and bInstalled defaults to true.
        /// </summary>
        public byte page;
        // 설치한 프로그램 목록
        public CalroDex.ProgramFlag flag;
        public string DisplayName;
        public DateTime dtInstalled = DateTime.Now;
        public string KeyName;
        public string Desc;
        public bool bInstalled = true;
    }
}
