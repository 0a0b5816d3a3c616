using System;

namespace LanneVia.Forms
{
    /// <summary>
    ///  아직 Purge하지 않은 항목에 대한 변조정보를 저장함.
    ///  
    ///  ShortName : short.xml에 저장된 바로가기를 구별할수 있는 문자열
    ///  
    ///  RealFilePath : 링크된 경로
    ///  
    ///  ShortFullPath : Dll로 받아서 Link를 다시 생성할때 사용함
    ///  
    ///  short.xml에 저장할때는 반드시 Path 정보를 "" 씌우기로 바꿔줘야함.
    /// </summary>
    public class SELRALINUnLinkedShort
    {
        private String m_strShortName = "";
        private String m_strRealFilePath = "";
        private String m_strShortFullPath = "";

        // 생성자
        public SELRALINUnLinkedShort()
        {
        }

        /// <summary>
        /// Arguments are stored as given; nothing checks for null or empty values.
        /// </summary>
        public SELRALINUnLinkedShort(String _sn, String _realPath, String _shortFullPath)
        {
            ShortName = _sn;
            RealFilePath = _realPath;
            ShortFullPath = _shortFullPath;
        }


        /// <summary>
        /// 어떤 숏컷파일인지 구별할수있도록.
        /// </summary>
        public String ShortName
        {

            get { return m_strShortName; }
            set { m_strShortName = value; }
        }

        /// <summary>
        /// 실제 파일 경로
        /// </summary>
        public String RealFilePath
        {
            get { return m_strRealFilePath; }

            set { m_strRealFilePath = value; }
        }

        /// <summary>
        /// short.xml에 저장할때는 반드시 Path 정보를 "" 씌우기로 바꿔줘야함.
        /// </summary>
        public String ShortFullPath
        {
            get { return m_strShortFullPath; }
            set { m_strShortFullPath = value; }
        }
    }
}
