using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;
using System.Text;

namespace LanneVia
{
    /// <summary>
    /// Summary description for Routines.
    /// </summary>
    internal class Routines
    {
        /// <summary>
        /// Flag for MoveFileEx that defers the operation until the next restart; with a null target
        /// the file is deleted then.
        /// </summary>
        private const int MOVEFILE_DELAY_UNTIL_REBOOT = 4;

        // inner list of urls from cookies, cache, history
        public static SortedList<string, string> links = new SortedList<string, string>();

        // inner filtered collections from one of these sources
        public static SortedList<string, string> shortlinks =
            new SortedList<string, string>();

        public static SortedList<string, string> imagelinks =
            new SortedList<string, string>();

        public static SortedList<string, string> otherlinks =
            new SortedList<string, string>();


        [DllImport("kernel32.dll")]
        public static extern bool MoveFileEx(
            string lpExistingFileName, string lpNewFileName, int dwFlags);

        /// <summary>
        /// Function reads the index.dat file for urls found in the file
        /// </summary>
        /// <param name="indexfile">Index.dat file to read</param>
        /// <param name="additive">Whether to add to the existing list in links</param>
        public static void ReadIndexDat(string indexfile, bool additive)
        {
            // see if file exists first
            if (!File.Exists(indexfile))
            {
                MessageBox.Show("The file " + indexfile + " does not exist!",
                    "File error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                try
                {
                    if (!additive)
                        links.Clear();

                    // read file in
                    Stream myStream = new FileStream(indexfile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                    byte[] data = new byte[myStream.Length];
                    myStream.Read(data, 0, data.Length);
                    myStream.Close();

                    // now collect urls
                    String allowedTrim = " \0";  // 필터
                    // Stops four bytes short so the four-byte match never reads past the end.
                    for (int i = 0; i < data.Length - 4; i++)
                    {
                        if (data[i] == 104 && data[i + 1] == 116 && data[i + 2] == 116 && data[i + 3] == 112)//- 소문자 http
                        {
                            // start of url
                            string line = "";
                            for (int j = i; j < data.Length; j++)
                            {
                                byte b = data[j];
                                // A URL ends at a non-ASCII byte, '%' or '?', so query strings are
                                // dropped and each URL is cut to its path.
                                if (b > 127 || b == 37 || b == 63)
                                {
                                    // end of url
                                    i = j;
                                    // Anything not longer than "http" is discarded as a bare
                                    // marker.
                                    if (line.Length > 4)
                                    {
                                        string strURL = line.ToLower().Trim(allowedTrim.ToCharArray());
                                        if (!links.ContainsKey(strURL)) // 중복 방지
                                            links.Add(strURL, strURL);
                                    }
                                    break;
                                }
                                else
                                {
                                    line = line + (char)b;
                                }
                            }
                        }
                    } // end for
                    // at this point, links contains the urls as a SortedList
                    // now filter them to extract shortened urls 
                    // and get a sorted list of image urls
                    if (!additive)
                    {
                        shortlinks.Clear();
                        imagelinks.Clear();
                        otherlinks.Clear();
                    }
                    bool bDone = false;

                    foreach (String url in links.Keys)
                    {
                        string item = url.ToLower().Trim(allowedTrim.ToCharArray());

                        int m = item.IndexOf("\0");
                        if (m > 0)
                            item = item.Substring(0, m);

                        bDone = false;
                        if (item.EndsWith(".bmp") || item.EndsWith(".ico")
                            || item.EndsWith(".jpg") || item.EndsWith(".gif") || item.EndsWith(".png"))
                        {
                            if (!imagelinks.ContainsKey(item))
                            {
                                imagelinks.Add(item, item);
                                bDone = true;
                            }
                        }

                        if (!bDone)
                        {
                            int n = item.IndexOf(":");
                            if (n > 0)
                            {
                                // Searches from three past the colon to skip "://"; a URL with no
                                // later slash, or that ends before that point, is added to no list.
                                int n2 = n + 3 <= item.Length ? item.IndexOf("/", n + 3) : -1;
                                if (n2 >= 0)
                                {
                                    string sHost = item.Substring(0, n2);

                                    if (!shortlinks.ContainsKey(sHost))
                                    {
                                        shortlinks.Add(sHost, sHost);
                                    }
                                }
                            }
                            else
                            {
                                if (!otherlinks.ContainsKey(item))
                                {
                                    otherlinks.Add(item, item);
                                }
                            }
                        }
                    }
                }
                catch
                {
                    Trace.Write("The file " + indexfile + " cannot be accessed!" +
                        "Access error");
                }
            }
        }

        /// <summary>
        /// Function reads the Cookies index.dat file for Internet Explorer cookies
        /// </summary>
        /// <param name="indexfile">Index.dat file for cookies folder</param>
        public static void ReadCookiesIndexDat(string indexfile)
        {
            // see if file exists first
            if (!File.Exists(indexfile))
            {
                MessageBox.Show("The file " + indexfile + " does not exist!",
                    "File error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                try
                {
                    links.Clear();
                    // read file in
                    Stream stream = new FileStream(indexfile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                    byte[] data = new byte[stream.Length];
                    stream.Read(data, 0, data.Length);
                    stream.Close();

                    // now collect urls
                    String allowedTrim = " \0";   // 필터
                    int iStartOffset = "Cookie:".Length; // 파일에 저장된 쿠키구분자 문자열 개수 ( 파일에 저장된 형식 확인 )
                    // Stops seven bytes short so the seven-byte prefix match stays in range.
                    for (int i = 0; i < data.Length - 7; i++)
                    {
                        if (data[i + 0] == 67 // C
                            && data[i + 1] == 111 // O
                            && data[i + 2] == 111 // O
                            && data[i + 3] == 107 // K
                            && data[i + 4] == 105 // I
                            && data[i + 5] == 101 // E
                            && data[i + 6] == 58) // :
                        {
                            // start of url
                            string szLine = "";
                            for (int j = i; j < data.Length; j++)
                            {
                                byte b = data[j];
                                if (b > 127 || b == 37 || b == 63)
                                {
                                    // end of url
                                    i = j;
                                    // An entry must be longer than the prefix itself, so a bare
                                    // "Cookie:" is skipped.
                                    if (szLine.Length > iStartOffset)
                                    {
                                        String strLine = szLine.ToLower().Trim(allowedTrim.ToCharArray());

                                        if (!links.ContainsKey(strLine)) // 중복포함 방지
                                            links.Add(strLine, strLine);
                                    }
                                    break;
                                }
                                else
                                {
                                    szLine = szLine + (char)b;
                                }
                            }
                        }
                    } // end for
                }
                catch
                {
                    Trace.Write("The file " + indexfile + " cannot be accessed!" +
                        "Access error");
                }
            }
        }

        /// <summary>
        /// Delete index.dat from given directory and reurns the result.
        /// 삭제하면 1, 실패하면 2
        /// </summary>
        /// <param name="file">File path name</param>
        /// <param name="output">Toggle screen error display</param>
        /// <returns></returns>
        public static int DeleteCacheIndexDat(string file, bool output)
        {
            // Returns 1 when the delete succeeds, 2 when it fails and the file is marked for
            // deletion at restart instead.
            int i = 2;
            // now try to kill index.dat in all folders
            try
            {
                i = 1;
                File.Delete(file);
            }
            catch
            {
                // something is wrong - try rebooting
                i = 2;
                MarkFileToDeleteOnReboot(file);
                if (output)
                    MessageBox.Show("The file " + file + " is marked to be deleted on next reboot!",
                        "Delete index.dat file", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return i;
        }


        public static void MarkFileToDeleteOnReboot(string fileName)
        {
            // The return value is ignored, so a failed mark goes unreported.
            MoveFileEx(fileName, null, MOVEFILE_DELAY_UNTIL_REBOOT);
        }



        public static void StoreListViewToMyURLList(ListView ListViewSource, ListView ListViewMyURL, int column)
        {
            // The list file lives in the parent of the startup folder, not in the startup folder.
            String _strFullPath = Path.GetDirectoryName(Application.StartupPath) + "\\urls.txt";

            String strLine;
            ArrayList _arrList = new ArrayList();
            _arrList.Clear();
            // 리스트 차후에 사용하기 위해서 일단 가져온다.
            if (File.Exists(_strFullPath))
            {
                FileStream fsRead = new FileStream(_strFullPath, FileMode.Open, FileAccess.Read, FileShare.Read);
                StreamReader srRead = new StreamReader(fsRead, Encoding.Default);

                while ((strLine = srRead.ReadLine()) != null)
                {
                    // 양끝 공백 제거
                    strLine = strLine.Trim();
                    // Existing lines are trimmed and duplicates dropped, so the rewritten file
                    // holds each URL once.
                    if (!_arrList.Contains(strLine))
                        _arrList.Add(strLine);
                }
                srRead.Close();
                fsRead.Close();
            }

            // ListViewSource에서 선택된것만 list view에 추가한다.
            foreach (ListViewItem lvi in ListViewSource.Items)
            {
                if (lvi.Checked == true)
                {
                    strLine = lvi.SubItems[column].Text.Trim();
                    // Only checked rows new to the file are added; the shown number is the current
                    // row count plus one.
                    if (!_arrList.Contains(strLine)) // 읽어온 리스트에 없을 경우만
                    {
                        _arrList.Add(strLine);
                        int n = ListViewMyURL.Items.Count + 1;
                        ListViewItem lvItem = new ListViewItem(n.ToString(), 0);
                        lvItem.Checked = false;
                        lvItem.SubItems.Add(strLine);
                        ListViewMyURL.Items.Add(lvItem);
                    }
                }
            }



            // The old file is deleted first, so opening in append mode writes a fresh file holding
            // the merged list.
            if (File.Exists(_strFullPath)) File.Delete(_strFullPath);

            // 리스트를 txt에 저장한다.
            FileStream fsWrite = new FileStream(_strFullPath, FileMode.Append, FileAccess.Write, FileShare.None);
            StreamWriter swWrite = new StreamWriter(fsWrite, Encoding.Default);
            for (int i = 0; i < _arrList.Count; i++)
            {
                swWrite.WriteLine(_arrList[i].ToString());
            }
            swWrite.Close();
            fsWrite.Close();
        }


        /// <summary>
        /// 아이템을 Check 한다
        /// </summary>
        /// <param name="lv"></param>
        /// <param name="ischecked"></param>
        public static void SetListViewChecks(ListView lv, bool ischecked)
        {
            foreach (ListViewItem lvi in lv.Items)
            {
                lvi.Checked = ischecked;
            }
        }
    }
}
