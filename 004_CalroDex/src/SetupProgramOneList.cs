/*
 * Describes one program entry: names, description, URLs, a ProgramFlag category, a comment and a
 * removal script. The ID, score, comment count and has-script values have no fields of their own.
 * They live as tag-delimited text inside IntData: FindInt reads them and SetInt writes them.
 * Because those properties are XmlIgnore'd, XML serialization carries them only through the
 * IntData element. Every accessor swallows exceptions, so bad data yields a fallback value instead
 * of an error.
 */
using System;
using System.Collections.Generic;

namespace CalroDex
{
    [Serializable]
    public class SetupProgramOneList
    {
        public String Name = "";
        public String LocalName = "";
        public String Desc = "";
        public List<String> Urls = new List<String>();
        public ProgramFlag Flag;
        [System.Xml.Serialization.XmlIgnore()]
        public long ID
        {
            // A missing or unparsable tag gives -1 from FindInt. Only an exception, such as a null
            // IntData, falls back to 0.
            get { try { return FindInt("ID"); } catch { return 0; } }
            set { try { SetInt("ID", value); } catch { } }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public long iCommentScore
        {
            get { try { return FindInt("SCORE"); } catch { return 0; } }
            set { try { SetInt("SCORE", value); } catch { } }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public int iCommentCnt
        {
            // The stored Int64 is narrowed to int. A value beyond the int range throws, which is
            // caught and gives 0.
            get { try { return Convert.ToInt32(FindInt("CMT_CNT")); } catch { return 0; } }
            set { try { SetInt("CMT_CNT", value); } catch { } }
        }
        [System.Xml.Serialization.XmlElement("Comment")]
        public String MyComment;
        [System.Xml.Serialization.XmlElement("IntData")]
        public String IntData = "";

        [System.Xml.Serialization.XmlElement("RMdata")]
        public String RemoveScript;

        [System.Xml.Serialization.XmlIgnore()]
        public bool HasRemoveScript
        {
            // A missing tag (FindInt -1) means no script.
            get { try { return FindInt("HasScript") > 0; } catch { return false; } }
            // true is stored as 1 and false as 0, so the getter's > 0 test reads them back.
            set { try { SetInt("HasScript", Convert.ToInt64(value)); } catch { } }

        }
        /// <summary>
        /// Takes the text between the first opening tag and the first closing tag and parses it as
        /// Int64. It returns -1 when either tag is absent or the text does not parse.
        /// </summary>
        private long FindInt(String _name)
        {
            int spos = IntData.IndexOf("<" + _name + ">");
            int epos = IntData.IndexOf("</" + _name + ">");
            if (spos >= 0 && epos >= 0)
            {
                try
                {
                    // This skips the opening tag, which is the name plus two angle brackets. For
                    // "<ID>42</ID>", spos moves from 0 to 4 and epos is 6, so the substring is
                    // "42".
                    spos += 2;
                    spos += _name.Length;
                    String strdata = IntData.Substring(spos, epos - spos);
                    return Convert.ToInt64(strdata);
                }
                catch { }
                return -1;
            }
            return -1;
        }
        /// <summary>
        /// An existing tag's value is rewritten in place, and otherwise a new tag is appended. If
        /// the old value does not parse, the exception is swallowed and IntData stays unchanged.
        /// </summary>
        private void SetInt(String _name, long _val)
        {
            if (String.IsNullOrEmpty(_name))
                return;
            int spos = IntData.IndexOf("<" + _name + ">");
            int epos = IntData.IndexOf("</" + _name + ">");
            if (spos >= 0 && epos >= 0)
            {
                try
                {
                    String orgdata = IntData.Substring(spos, epos - spos).Replace("<" + _name + ">", "");
                    // The old value is parsed as Int64, the type the setters store.
                    long org = Convert.ToInt64(orgdata);
                    // String.Replace swaps every occurrence of the opening tag followed by the old
                    // digits. For example, "<SCORE>5</SCORE>" set to 9 becomes "<SCORE>9</SCORE>".
                    IntData = IntData.Replace("<" + _name + ">" + org.ToString(), "<" + _name + ">" + _val.ToString());
                }
                catch { }
            }
            else
            {
                // With an empty IntData, SetInt("SCORE", 5) produces "<SCORE>5</SCORE>".
                IntData = IntData + "<" + _name + ">" + _val + "</" + _name + ">";
            }
        }

        /// <summary>
        /// This uses the same tag lookup as FindInt but parses with Convert.ToBoolean, which
        /// accepts "True" or "false" in any case. A missing or unparsable tag gives false.
        /// </summary>
        private Boolean FindBool(String _name)
        {
            int spos = IntData.IndexOf("<" + _name + ">");
            int epos = IntData.IndexOf("</" + _name + ">");
            if (spos >= 0 && epos >= 0)
            {
                try
                {
                    spos += 2;
                    spos += _name.Length;
                    String strdata = IntData.Substring(spos, epos - spos);
                    return Convert.ToBoolean(strdata);
                }
                catch { }
                return false;
            }
            return false;
        }
        private void SetBool(String _name, Boolean _val)
        {
            if (String.IsNullOrEmpty(_name))
                return;
            int spos = IntData.IndexOf("<" + _name + ">");
            int epos = IntData.IndexOf("</" + _name + ">");
            if (spos >= 0 && epos >= 0)
            {
                try
                {
                }
                catch { }
            }
            else
            {
                // The bool is formatted as "True" or "False", which Convert.ToBoolean in FindBool
                // parses back.
                IntData = IntData + "<" + _name + ">" + _val + "</" + _name + ">";
            }
        }
    }
}
