/*
 * Stores settings in an INI file through the Win32 profile string functions, and saves and
 * restores ListView column widths there. Reads and writes use the current Section and
 * m_strINIFileName, so SetIniFile and Section should be set before saving or loading. Column
 * widths go in a sibling section named Section plus "_COLUMN_SIZE", with one key per column index.
 * Changing Section calls LoadEnv, and the finalizer calls WriteEnv.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using CalroDex;

namespace LanneVia
{
    /// <summary>
    /// INI파일을 사용하기 위해 따로 구현한 기본 클래스
    /// </summary>
    public class ClsLanneViaBaseCls
    {
        #region API 호출을 이용한 ini파일 읽기 & 쓰기 - WritePrivateProfileString, GetPrivateProfileString

        /// <summary>
        /// GetPrivateProfileString copies the value into the caller's StringBuilder, at most size
        /// characters, and falls back to def when the key is missing.
        /// </summary>
        [System.Runtime.InteropServices.DllImport( "kernel32" )]
        public static extern long WritePrivateProfileString(string section, string key, string val, string filePath); [System.Runtime.InteropServices.DllImport( "kernel32" )] public static extern int GetPrivateProfileString( string section, string key, string def, 
            StringBuilder retVal, int size, string filePath );

        /// <summary>
        /// Writes into the current Section of m_strINIFileName; the public overload lets callers
        /// target another section of the same file.
        /// </summary>
        protected long WriteProfileString( string key, string val )
        {
            return WritePrivateProfileString(Section, key, val, m_strINIFileName);
        }
        public long WriteProfileString( string section, string key, string val )
        {
            return WritePrivateProfileString( section, key, val, m_strINIFileName );
        }
        /// <summary>
        /// Reads one value from any file and section, returning whatever the API placed in the
        /// 255-character buffer, or def when the key is absent.
        /// </summary>
        protected string GetProfileString( string section, string key, string def, int size, string filePath )
        {
            StringBuilder temp = new StringBuilder( 255 );
            GetPrivateProfileString( section, key, def, temp, size, filePath );
            return temp.ToString();
        }
        protected string GetProfileString( string key, string def, int size )
        {
            return GetProfileString( Section, key, def, size, m_strINIFileName);
        }
        protected string GetProfileString( string key, string def, int size, string filePath )
        {
            return GetProfileString( Section, key, def, size, filePath );
        }
        #endregion

        #region SaveListView - ListView 항목의 컬럼 크기를 ini파일에 저장하기
        public void SaveListView()
        {
            if (null == m_listView) return;
            SaveListView( m_listView );
        }
        public void SaveListView( ListView lv )
        {
            foreach( ColumnHeader colHeader in lv.Columns )
            {
                // Keys are the column index padded to two digits, so with the default Section,
                // column 3 of width 140 becomes "03"="140" under "LanneViaBase_COLUMN_SIZE".
                WriteProfileString(Section + "_COLUMN_SIZE", colHeader.Index.ToString( "D2" ), colHeader.Width.ToString() );
            }
        }
        public int ColumnHeaderWidth( int index )
        {
            try
            {
                // A missing key yields the default "0", so the method returns 0; text that
                // Convert.ToInt32 cannot parse throws and becomes 10.
                return Convert.ToInt32(GetProfileString(Section + "_COLUMN_SIZE", index.ToString("D2"), "0", 255, GetIniFile()));
            }
            catch
            {
                return 10;
            }
        }
        #endregion

        #region 변수 설정
        public DateTime m_dtLastRequestDB = new DateTime();

        public ListView oListView{set{m_listView = value;} get{return m_listView;}}
        // 이 클래스는 INI파일을 저장할때 어떤 파일명으로 저장할지 정할수 있다.
        protected string m_strINIFileName = "LanneViaBase.ini";
        // INI파일의 보이지 않는 센션 영역의 시작 항목 (각 클래스 마다 다른 센션을 사용한다.)
        protected string m_strSection = "LanneViaBase";
        // form1에 있는 listview
        private ListView m_listView = null;
        // 검사 결과 총 점수
        private int m_iTotalScore = 0;
        //최종 검사 결과 내용
        private string m_strResultString = "";
        #endregion

        #region 생성자, 소멸자
        // 생성자
        public ClsLanneViaBaseCls()
        {
        }
        // 소멸자
        ~ClsLanneViaBaseCls()
        {
            // Runs on the finalizer thread whenever the object is collected, so WriteEnv is not
            // called at a predictable point.
            WriteEnv();
        }
        public void SetListView( ListView _lv )
        {
            m_listView = _lv;        
        }
        /// <summary>
        /// A name without a path, like the default, is resolved by the Win32 profile functions
        /// against the Windows directory, not the working directory.
        /// </summary>
        public void SetIniFile( string _ini )
        {
            m_strINIFileName = _ini;
        }
        public string GetIniFile()
        {
            return m_strINIFileName;
        }
        #endregion

        #region 환경 설정 읽기와 저장
        public void LoadEnv()
        {
        }
        public void WriteEnv()
        {
        }
        #endregion

        #region 프로퍼티 인터페이스
        /// <summary>
        ///  INI파일에서 읽을 Section 를 지정하는 프로퍼티
        /// </summary>
        public string Section
        {
            set
            {
                // The new name is stored before LoadEnv runs, so LoadEnv sees it; assigning the
                // current name again does nothing.
                if( m_strSection != value )
                {
                    m_strSection = value;
                    LoadEnv();
                }
            }
            get
            {
                return m_strSection;  
            }
        }
        /// <summary>
        /// 검사결과 총합 점수
        /// </summary>
        public int TotalScore
        {
            set
            {
                m_iTotalScore = value;
            }
            get
            {
                return m_iTotalScore;
            }
        }
        /// <summary>
        ///  최종 검사 내용에 대한 설명
        /// </summary>
        public string ResultString
        {
            set
            {
                m_strResultString = value;
            }
            get
            {
                return m_strResultString;
            }
        }
        #endregion
    }
}
