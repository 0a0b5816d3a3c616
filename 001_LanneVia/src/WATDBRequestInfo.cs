/*
 * Holds the data for one request: a page, a title and description, plus installed-program fields
 * that each start as an empty string.
 */
using CalroDex;

namespace LanneVia
{
    public class WATDBRequestInfo
    {
        #region 정보 관련 변수들 
        public PageName pageName;
        public string strDesc;
        private string m_strTitle;
        public string strTitle { set { m_strTitle = value; } get { return m_strTitle; } }

        // 설치프로그램 리스트
        public string KeyName = "";
        public string UninstallString = "";
        public string sIcon_serviceDisplay = "";
        public string Readme = "";
        public string FolderName = "";
        public string ExeName = "";
        public string URLInfoAbout = "";
        public string URLUpdateInfo = "";
        public string Publisher = "";
        public string Memo = "";
        #endregion // end of 정보들 관련 변수들

        #region 생성자
        /// <summary>
        /// Leaves strDesc null and pageName at the enum's default; only the three-argument overload
        /// sets the page.
        /// </summary>
        public WATDBRequestInfo(string _t)
        {
            strTitle = _t;
        }
        public WATDBRequestInfo(string _t,string _d)
        {
            strTitle = _t;
            strDesc = _d;
        }
        public WATDBRequestInfo(PageName _p,string _t, string _d)
        {
            pageName = _p;
            strTitle = _t;
            strDesc = _d;
        }
        #endregion
    }
}
