/*
 * Holds one recent-document entry: a file name, a date kept as text, a link name and a RECENT_TYPE
 * category. The constructor sets every value through the public setters, and each property reads
 * or writes its backing field with no checks.
 */
using System;

namespace LanneVia
{
    public class SELRALINRecentDoc
    {
        // Type of the document recorded
        public RECENT_TYPE Type
        {
            get
            {
                return m_type;
            }
            set
            {
                m_type = value;
            }
        }
        /// <summary>
        /// Starts as RECENT_TYPE.KNOWN, the same default as the constructor's optional parameter,
        /// so an entry built without a type stays KNOWN.
        /// </summary>
        private RECENT_TYPE m_type = RECENT_TYPE.KNOWN;

        // File name, etc
        private string m_strFileName = "";
        /// <summary>
        /// The date is kept as a plain string; nothing here parses or validates it.
        /// </summary>
        private string m_strDate = "";
        private string m_strLinkName = "";
        /// <summary>
        /// Values are stored unchanged, so passing null replaces the empty-string defaults with
        /// null.
        /// </summary>
        public SELRALINRecentDoc(string _name, string _date, string _linkname, RECENT_TYPE _type = RECENT_TYPE.KNOWN)
        {
            this.FileName = _name;
            this.sDate = _date;
            this.LinkName = _linkname;
            this.Type = _type;
        }
        public string FileName
        {
            get
            {
                return m_strFileName;
            }
            set
            {
                m_strFileName = value;
            }
        }
        public string sDate
        {
            get
            {
                return m_strDate;
            }
            set
            {
                m_strDate = value;
            }
        }
        public string LinkName
        {
            get
            {
                return m_strLinkName;
            }
            set
            {
                m_strLinkName = value;
            }
        }
    }
}
