#region namespace
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using CalroDex; 
#endregion

namespace LanneVia.Processes
{
    /// <summary>
    /// 프로세스 DB
    /// </summary>    
    public sealed class ProcessDBs
    {
        #region 싱글톤
        private static volatile ProcessDBs instance;
        private static object syncRoot = new Object();

        // singleton 처리를 추가
        public static ProcessDBs Ins
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            // Double-checked locking: the volatile field and the second null test
                            // keep two threads from both building the instance and loading the
                            // file twice.
                            instance = new ProcessDBs();
                        }
                    }
                }
                return instance;
            }
        }

        #endregion

        // DB 파일 Path
        private readonly string StrXmlPath = GLOBAL.Instance.DataPath + @"\process.xml";

        // 기본정보 설정
        public ProcessDBSetup m_Setup;

        // process.xml이 있는데 읽지 못한 경우: 그 파일을 빈 설정으로 덮어쓰지 않는다.
        private bool m_LoadFailed;

        // 초기생성자
        private ProcessDBs()
        {
            try
            {
                m_Setup = new ProcessDBSetup();

                XmlSerializer serializer = new XmlSerializer(typeof(ProcessDBSetup));
                // A missing or unreadable process.xml is caught below and leaves an empty setup,
                // so lookups return nothing. The reader is closed even when Deserialize throws.
                using (TextReader reader = new StreamReader(StrXmlPath))
                    m_Setup = (ProcessDBSetup)serializer.Deserialize(reader);
                if (m_Setup == null) m_Setup = new ProcessDBSetup();
            }
            catch (Exception e)
            {
                System.Console.WriteLine("ProcessDBs:" + e.Message);
                m_LoadFailed = File.Exists(StrXmlPath);
            }
        }

        /// <summary>
        /// The database is written back only when this object is finalized, so changes made since
        /// loading depend on the finalizer running. A file that could not be read is kept.
        /// </summary>
        ~ProcessDBs()
        {
            if (m_LoadFailed) return;
            try
            {
                XmlWriterSettings writerSetting = new XmlWriterSettings();
                // Entitizing newlines keeps line breaks inside descriptions intact when the file
                // is read back.
                writerSetting.NewLineHandling = NewLineHandling.Entitize;
                XmlSerializer serializer = new XmlSerializer(typeof(ProcessDBSetup));
                // XML 파일로 저장.
                using (XmlWriter xw = XmlWriter.Create(StrXmlPath, writerSetting))
                {
                    serializer.Serialize(xw, m_Setup);
                }
            }
            catch (Exception e)
            {
                System.Console.Write("write2에러:" + e.Message);
            }
        }

        public void AddProgram(SetupProgramOneList one)
        {
            LanneViaUtils.Instance.AddOneList(m_Setup.processList, one);
        }

        public SetupProgramOneList FindProgram(string _s)
        {
            return LanneViaUtils.Instance.FindLocalDB(m_Setup.processList, _s);
        }

        public SetupProgramOneList FindProgramID(long _id)
        {
            return LanneViaUtils.Instance.FindLocalDBID(m_Setup.processList, _id);
        }

        // 마지막 업데이트 일자 설정
        public void DoUpdateLastDBDate()
        {
            m_Setup.LastUpdatedDate = DateTime.Now;
        }

        public DateTime LastUpdatedDate
        {
            get { return m_Setup.LastUpdatedDate; }
            set { m_Setup.LastUpdatedDate = value; }
        }

        public int aa { get; set; }
    }

    public class ProcessDBSetup
    {
        public DateTime LastUpdatedDate;

        // 프로세스 항목
        public List<SetupProgramOneList> processList = new List<SetupProgramOneList>();
    }
}
