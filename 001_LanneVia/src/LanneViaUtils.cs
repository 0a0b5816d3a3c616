/*
 * Provides the cleaning tool's shared helpers: path conversion between real folders and %Name%
 * tokens, registry and process removal, OS version checks, classification of flag strings and
 * formatting of sizes and text. Most members are static. A lazily created singleton exposes a few
 * list helpers that add, find and replace SetupProgramOneList entries by LocalName or ID. The
 * static constructor fills the folderName and envString lists once. ConvertRealPath,
 * ConvertToEnvironmentPath and ConvertToLanneViaPath then walk these lists in their stored order,
 * so changing that order changes which token a path gets. IsPublicFolderPath expects paths already
 * rewritten by ConvertToLanneViaPath.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using CalroDex;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Web;
using System.IO;
using System.Reflection;
using System.Text;
using GarleRo;
using Microsoft.Win32;
using System.Linq;
using System.Text.RegularExpressions;


namespace LanneVia
{
    /// <summary>
    /// IE, SERVICE 등 
    /// </summary>
    internal sealed class LanneViaUtils
    {
        /// <summary>
        /// Marked volatile so that a thread passing the unlocked null check in Instance sees a
        /// fully constructed object, not a partly written reference.
        /// </summary>
        static volatile LanneViaUtils instance;
        /// <summary>
        /// Lock object used only by the Instance getter while it creates the singleton.
        /// </summary>
        static object syncRoot = new Object();
        /// <summary>
        /// Special folders that ConvertToLanneViaPath turns into %FolderName% tokens, tried in list
        /// order; filled once by the static constructor.
        /// </summary>
        static List<Environment.SpecialFolder> folderName;
        /// <summary>
        /// Environment variable names shared by ConvertRealPath, which expands them, and
        /// ConvertToEnvironmentPath, which collapses their values back into %NAME% tokens; both
        /// walk the list in stored order.
        /// </summary>
        static List<string> envString;
        /// <summary>
        /// SetLastError lets Marshal.GetLastWin32Error read the failure code after a call.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        static extern IntPtr LoadLibrary(string libname);

        /// <summary>
        /// FreeLibrary lowers the module's load count by one; UnloadDLL calls it once for each
        /// handle it finds.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        static extern bool FreeLibrary(IntPtr hModule);

        /// <summary>
        /// GetModuleHandle only looks up a module already loaded in this process and adds no
        /// reference; it returns zero when the module is not loaded, which UnloadDLL treats as
        /// failure.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern IntPtr GetModuleHandle(string lpModuleName);
        /// <summary>
        /// Private, so the only way to get an instance is the Instance property.
        /// </summary>
        LanneViaUtils()
        {
        }

        /// <summary>
        /// Created on first access. The object carries no state of its own, because every field is
        /// static; it exists to reach the instance helpers such as AddOneList and FindLocalDB.
        /// </summary>
        public static LanneViaUtils Instance
        {
            get
            {
                // The unlocked check avoids taking the lock on every access once the instance
                // exists.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // Checked again inside the lock because two threads can both pass the
                        // outer check; only the first one to enter creates the object.
                        if (instance == null)
                            instance = new LanneViaUtils();
                    }
                }

                return instance;
            }
        }



        /// <summary>
        /// Drops one of three switches that follow ".exe", e.g. "setup.exe -r" becomes "setup.exe".
        /// Replace is case-sensitive and applies anywhere in the text, so "SETUP.EXE -r" is left
        /// unchanged. A null name throws.
        /// </summary>
        public string RemoveParameter(string name)
        {
            name = name.Replace(".exe -r", ".exe").Replace(".exe -s", ".exe").Replace(".exe /reboot", ".exe");
            return name;
        }

        /// <summary>
        ///  db를 신규로 추가하다.
        /// </summary>
        /// <param name="list"></param>
        /// <param name="one"></param>
        public void AddOneList(List<SetupProgramOneList> list, SetupProgramOneList one)
        {
            // Any exception leaves the list untouched; e.g. a null entry fails while reading
            // LocalName, before anything is added or removed.
            try
            {
                /// 내용이 db에 존재하는지.. localname으로 검색하자.
                SetupProgramOneList setupData = FindLocalDB(list, one.LocalName);
                if (setupData == null)
                {
                    list.Add(one);
                }
                else
                {
                    // Remove followed by Add moves the replaced entry to the end of the list
                    // instead of keeping its position. Only the first match is removed, so any
                    // later entry with the same LocalName stays.
                    list.Remove(setupData);
                    list.Add(one);
                }

            }
            catch
            {
            }

        }

        /// <summary>
        /// 파일명으로 검색한다.
        /// </summary>
        /// <param name="list"></param>
        /// <param name="_name"></param>
        /// <returns></returns>
        public SetupProgramOneList FindLocalDB(List<SetupProgramOneList> list, string _name)
        {
            // Linear scan with ordinal, case-sensitive string equality; the first match wins.
            foreach (SetupProgramOneList db in list)
            {
                if (db.LocalName == _name)
                    return db;
            }

            // Null means no entry has this LocalName; AddOneList relies on that to choose between
            // adding and replacing.
            return null;
        }

        /// <summary>
        /// 아이디로 검색한다.
        /// </summary>
        /// <param name="_id"></param>
        /// <returns></returns>
        internal SetupProgramOneList FindLocalDBID(List<SetupProgramOneList> list, long _id)
        {
            // Same first-match scan as FindLocalDB, but compares the numeric ID.
            foreach (SetupProgramOneList db in list)
            {
                if (db.ID == _id)
                {
                    return db;
                }
            }

            return null;
        }


        /// <summary>
        /// 텍스트창 내용을 클립보드로 복사하는 함수  
        /// </summary>
        /// <param name="s"></param>
        public static void CopyToClipboard(string s)
        {
            // The given text is wrapped between two source lines, so the clipboard text is never
            // empty even when s is.
            StringBuilder _builder = new StringBuilder();
            _builder.AppendLine("출처: 왓클린(http://cleanutil.example) ");
            _builder.AppendLine();
            _builder.AppendLine(s);
            _builder.AppendLine("출처: 불필요한 프로그램 삭제 유틸, 왓클린(http://cleanutil.example)");
            // Clipboard calls need an STA thread, so this must run on the UI thread or another STA
            // thread.
            Clipboard.Clear();
            Clipboard.SetText(_builder.ToString());
        }


        /// <summary>
        /// Compares each PageName's GetDesc() result with _s and returns the first match. An
        /// unknown string or any exception falls back to PageName.ProgramList, so callers always
        /// get a usable page.
        /// </summary>
        public static PageName GetMenuByString(string _s)
        {
            try
            {
                foreach (PageName e in EnumToList<PageName>())
                {
                    if (e.GetDesc() == _s)
                        return e;
                }

                return PageName.ProgramList;

            }
            catch
            {
                return PageName.ProgramList;
            }
        }




        static LanneViaUtils()
        {
            // Order matters in ConvertToLanneViaPath. CommonProgramFiles is replaced before
            // ProgramFiles, so a common-files path becomes %CommonProgramFiles% and not
            // %ProgramFiles%\Common Files.
            folderName = new List<Environment.SpecialFolder>();
            envString = new List<string>();

            folderName.Add(Environment.SpecialFolder.CommonProgramFiles);
            folderName.Add(Environment.SpecialFolder.ProgramFiles);
            folderName.Add(Environment.SpecialFolder.System);
            folderName.Add(Environment.SpecialFolder.Windows);
            folderName.Add(Environment.SpecialFolder.LocalApplicationData);
            folderName.Add(Environment.SpecialFolder.CommonApplicationData);

            // Longer names come before the names they contain. After ConvertRealPath strips the
            // percent signs, "CommonProgramFiles\x" must be expanded whole; replacing
            // "ProgramFiles" first would leave "Common" glued to the expanded path.
            envString.Add("CommonProgramFiles");
            envString.Add("ProgramFiles(x86)");
            envString.Add("ProgramFiles");
            envString.Add("ALLUSERSPROFILE");
            // Because USERPROFILE comes before APPDATA, ConvertToEnvironmentPath turns a path
            // under an AppData folder that lies inside the profile into %USERPROFILE%\..., and the
            // APPDATA value no longer appears for its own replacement.
            envString.Add("USERPROFILE");
            envString.Add("TMP");
            envString.Add("TEMP");
            envString.Add("SystemRoot");
            envString.Add("HOMEPATH");
            envString.Add("APPDATA");
        }

        /// <summary>
        /// 프로그램 플레그를 스트링으로 전환하는 것
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string GetEnumDescription(ProgramFlag value)
        {
            // GetField returns null for a value that is not a named member, such as an undefined
            // number; e.g. a value of 99 gives ToString "99", no field named "99" exists, and "99"
            // is returned.
            FieldInfo fi = value.GetType().GetField(value.ToString());
            if (fi == null)
                return value.ToString();

            // Only the first DescriptionAttribute counts; without one the member name is returned.
            DescriptionAttribute[] attributes = (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), false);
            if (attributes != null && attributes.Length > 0)
                return attributes[0].Description;
            else
                return value.ToString();


        }

        /// <summary>
        /// Maps a description back to an enum member. A field carrying PageNameAttr matches only by
        /// its Desc, never by its name; a field without the attribute matches by name. A non-enum T
        /// throws InvalidOperationException, and no match throws ArgumentException.
        /// </summary>
        public static T GetValueFromDesc<T>(string description)
        {
            var type = typeof(T);
            if (!type.IsEnum)
                throw new InvalidOperationException();
            foreach (var field in type.GetFields())
            {
                PageNameAttr attribute = Attribute.GetCustomAttribute(field,
                    typeof(PageNameAttr)) as PageNameAttr;
                if (attribute != null)
                {
                    if (attribute.Desc == description)
                        return (T)field.GetValue(null);
                }
                else
                {
                    if (field.Name == description)
                        return (T)field.GetValue(null);
                }
            }
            throw new ArgumentException("Not found.", "description");
        }

        /// <summary>
        /// 확장 타입을 스트링으로 전환하는 것
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string GetEnumDescription(FrmIE_Ext.EXT_TYPE value)
        {
            // Same lookup as the ProgramFlag overload, for FrmIE_Ext.EXT_TYPE values.
            FieldInfo fi = value.GetType().GetField(value.ToString());
            if (fi == null)
                return value.ToString();

            DescriptionAttribute[] attributes = (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), false);
            if (attributes != null && attributes.Length > 0)
                return attributes[0].Description;
            else
                return value.ToString();
        }
        /// <summary>
        /// Returns every value of enum T in the order Enum.GetValues gives them.
        /// </summary>
        public static IEnumerable<T> EnumToList<T>()
        {
            Type enumType = typeof(T);

            // 제네릭 타입이 Enum인지 확인한다. 
            if (enumType.BaseType != typeof(Enum))
                throw new ArgumentException("T must be of type System.Enum");

            // Enum 타입으로 부터 Enum 배열을 구한다.
            Array enumValArray = Enum.GetValues(enumType);

            List<T> enumValList = new List<T>(enumValArray.Length);
            // Each element is unboxed as int, so T must have int as its underlying type; a long-
            // or byte-based enum throws InvalidCastException here.
            foreach (int val in enumValArray)
            {
                // Parsing the number's text gives the same value typed as T; e.g. 3 becomes "3"
                // and then the member whose value is 3.
                enumValList.Add((T)Enum.Parse(enumType, val.ToString()));
            }

            return enumValList;
        }

        /// <summary>
        /// Combines the PROCESSOR_IDENTIFIER variable with the bitness of the running process, not
        /// of the OS. If the variable is missing, null concatenates as empty and only ", 64bit" or
        /// ", 32bit" remains.
        /// </summary>
        public static string ProcessInformation
        {
            get
            {
                string arc =Environment.Is64BitProcess ? ", 64bit" : ", 32bit";
                return System.Environment.GetEnvironmentVariable("PROCESSOR_IDENTIFIER") + arc; 
            }
        }
        /// <summary>
        /// Reports the OS bitness, so a 32-bit process on 64-bit Windows gets true here while
        /// ProcessInformation still says ", 32bit".
        /// </summary>
        public static bool Is64Bit
        {
            get
            {

                return Environment.Is64BitOperatingSystem;
            }
        }

        /// <summary>
        /// 윈도우설치일자 
        /// </summary>
        /// <returns></returns>
        public static string WindowsInstalledDate
        {
            get
            {
                // Errors are turned into text, so callers such as GetPCEnv can build their report
                // without handling exceptions.
                try
                {
                    return PCInfo.WindowsInstalledDate;
                }
                catch (Exception e)
                {
                    return "알수없음:" + e.Message;
                }
            }
        }

        /// <summary>
        /// 환경변수를 실제 경로로 복원
        /// </summary>
        /// <returns></returns>
        public static string ConvertRealPath(string _strData)
        {
            if (string.IsNullOrEmpty(_strData))
                return "";
            try
            {
                _strData = _strData.Replace("%", "");
                string strEnv = "";
                foreach (string str in envString)
                {
                    // Each variable is tried on its own, so one failure does not stop the
                    // remaining replacements.
                    try
                    {
                        strEnv = Environment.GetEnvironmentVariable(str);
                        _strData = _strData.Replace(str, strEnv);

                    }
                    catch
                    {
                    }
                }
                return _strData;
            }
            catch
            {
                // Any other failure gives an empty string, the same result as null or empty input.
                return "";
            }
        }

        /// <summary>
        /// 부모 레지스터리 키를 구하는 메서드
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static RegistryKey GetParent(RegistryKey value)
        {
            // Name must contain at least one backslash below the hive, or Substring throws. E.g.
            // "HKEY_LOCAL_MACHINE\SOFTWARE\A\B" gives firstKeyWord "HKEY_LOCAL_MACHINE" and
            // rmKeyWord "SOFTWARE\A\", which keeps the final separator.
            int idx = value.Name.IndexOf("\\");
            int idxOfLast = value.Name.LastIndexOf("\\");
            string firstKeyWord = value.Name.Substring(0, idx);
            string rmKeyWord = value.Name.Substring(idx + 1, idxOfLast - idx);

            if (firstKeyWord == "HKEY_LOCAL_MACHINE")
            {
                // Opened writable and in the same registry view as the child, because RemoveSelf
                // deletes a subtree through the returned key.
                return RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, value.View).OpenSubKey(rmKeyWord, true);
            }
            else if (firstKeyWord == "HKEY_CURRENT_USER")
            {
                return RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, value.View).OpenSubKey(rmKeyWord, true);
            }
            else
            {
                // Only HKLM and HKCU keys have a parent here; any other hive gives null.
                return null;
            }
        }
        /// <summary>
        /// 자신을 지우는 레지스터리 메서드
        /// </summary>
        /// <param name="value">하위여부를 판단하고 null이면 하위가 존재하지 않습니다. </param>
        public static void RemoveSelf(RegistryKey value)
        {
            // The text after the last backslash is the key's own name, which is deleted with its
            // whole subtree through the writable parent. Only keys under HKLM or HKCU can be
            // removed this way, because GetParent returns null for other hives.
            int idxOfLast = value.Name.LastIndexOf("\\");
            string rmKeyWord = value.Name.Substring(idxOfLast + 1);
            RegistryKey tmpSKey = GetParent(value);
            tmpSKey.DeleteSubKeyTree(rmKeyWord);
        }


        public static string ReplaceProgramFile(string _strData)
        {
            // Rewrites only when the text starts with the x86 token; Replace then swaps every
            // occurrence, e.g. "%ProgramFiles(x86)%\A" becomes "%ProgramFiles%\A".
            if (_strData.IndexOf("%ProgramFiles(x86)%") == 0)
            {
                return _strData.Replace("%ProgramFiles(x86)%", "%ProgramFiles%");
            }
            return _strData;
        }
        /// <summary>
        /// c:\ProgramFiles 경로를  %ProgramFiles%로 바꾸어준다.
        /// 생각보다 많은 확인을 해야 하기 때문에 간단히 주어진 내용만 처리한다.
        /// </summary>
        /// <returns></returns>
        public static string ConvertToEnvironmentPath(string _strData)
        {
            // Defaults to requiring a backslash after each variable value.
            return ConvertToEnvironmentPath(_strData, true);
        }
        /// <summary>
        /// Normalizes spelling, then replaces each listed variable's value with %NAME%. With
        /// LastSame true a value matches only when followed by a backslash, so a bare "C:\Program
        /// Files" stays as it is and only "C:\Program Files\x" becomes "%ProgramFiles%\x".
        /// </summary>
        public static string ConvertToEnvironmentPath(string _strData, bool LastSame)
        {
            //대소문자 사용자 보정
            _strData = Regex.Replace(_strData, "c:\\\\program files", "C:\\Program Files", RegexOptions.IgnoreCase);
            // Only this 8.3 short name is expanded, and only between backslashes.
            _strData = _strData.Replace("\\PROGRA~1\\", "\\Program Files\\");
            _strData = _strData.Replace("C:\\windows\\", "C:\\WINDOWS\\");
            string strEnv = "";
            foreach (string str in envString)
            {
                try
                {
                    strEnv = Environment.GetEnvironmentVariable(str);
                    // String.Replace throws on a null or empty old value, so unset or empty
                    // variables are skipped.
                    if (!string.IsNullOrEmpty(strEnv))
                    {
                        if (LastSame)
                            _strData = _strData.Replace(strEnv + "\\", "%" + str + "%\\");
                        else
                            _strData = _strData.Replace(strEnv, "%" + str + "%");
                    }

                }
                catch
                {
                }
            }
            return _strData;
        }

        /// <summary>
        /// xml파일을 쓸 때 사용
        /// c:\Program Files 경로를  %ProgramFiles%로 바꾸어준다.
        /// 생각보다 많은 확인을 해야 하기 때문에 간단히 주어진 내용만 처리한다.
        /// bSame6432 이게 있으면  %ProgramFiles(x86)%도 %ProgramFiles%로 바꾼다.
        /// 
        /// +xml에서 읽을 땐 COnverttoEnvirPath를 사용합니다.
        /// </summary>
        /// <param name="_strData"></param>
        /// <returns></returns>
        public static string ConvertToLanneViaPath(string _strData)
        {
            // Defaults to folding %ProgramFiles(x86)% into %ProgramFiles%.
            return ConvertToLanneViaPath(_strData, true);
        }

        /// <summary>
        /// Normalizes drive letter, case and 64/32-bit variants, then swaps special folder paths
        /// for tokens. E.g. "D:\Program Files (x86)\App\a.dll" becomes "C:\Program Files
        /// (x86)\App\a.dll", then "C:\Program Files\App\a.dll", and then "%ProgramFiles%\App\a.dll"
        /// when the ProgramFiles folder resolves to "C:\Program Files".
        /// </summary>
        public static string ConvertToLanneViaPath(string _strData, bool bSame6432)
        {

            
            // The leading "." matches any drive letter, so every drive is rewritten as C:.
            _strData = Regex.Replace(_strData, ".:\\\\program files", "C:\\Program Files", RegexOptions.IgnoreCase);
            _strData = Regex.Replace(_strData, ".:\\\\PROGRA~1", "C:\\Program Files", RegexOptions.IgnoreCase);
            _strData = Regex.Replace(_strData, "c:\\\\windows", System.Environment.GetFolderPath(System.Environment.SpecialFolder.Windows), RegexOptions.IgnoreCase);

            // On 64-bit Windows SystemX86 is the SysWOW64 folder, which the next line turns into
            // C:\Windows\system32 again, so System32 and SysWOW64 paths end up with one spelling.
            _strData = Regex.Replace(_strData, "c:\\\\windows\\\\System32", System.Environment.GetFolderPath(System.Environment.SpecialFolder.SystemX86), RegexOptions.IgnoreCase);
            _strData = Regex.Replace(_strData, "c:\\\\windows\\\\syswow64", "C:\\Windows\\system32", RegexOptions.IgnoreCase);
            // Merges the x86 program folder into the native one, so both later map to
            // %ProgramFiles%.
            _strData = _strData.Replace("C:\\Program Files (x86)\\", "C:\\Program Files\\");
            _strData = _strData.Replace("C:\\windows\\", "C:\\WINDOWS\\");
            // Folders are tried in the order set by the static constructor, and the token is the
            // enum member name, e.g. CommonApplicationData becomes "%CommonApplicationData%".
            // Replace is case-sensitive, so a path is only rewritten when its case matches what
            // GetFolderPath returns.
            foreach (Environment.SpecialFolder enfolder in folderName)
            {
                // GetFolderPath returns an empty string for a folder that does not exist. Such a
                // folder is skipped, because Replace cannot take an empty value.
                if (string.IsNullOrEmpty(System.Environment.GetFolderPath(enfolder)) || _strData.IndexOf(System.Environment.GetFolderPath(enfolder)) < 0)
                {
                    continue;
                }
                _strData = _strData.Replace(System.Environment.GetFolderPath(enfolder), "%" + enfolder.ToString() + "%");
            }
            // None of the listed folders produce a "%ProgramFiles(x86)%" token, so this only
            // affects such a token when it was already in the input.
            if (bSame6432)
                _strData = _strData.Replace("%ProgramFiles(x86)%", "%ProgramFiles%");
            return _strData;

        }
        /// <summary>
        /// 모든 사용자가 사용하는 폴더인지 확인
        /// </summary>
        /// <param name="_path"></param>
        /// <returns></returns>
        public static bool IsPublicFolderPath(string _path)
        {

            // Only prefixes are checked, so a path must already be in the %Name% form produced by
            // ConvertToLanneViaPath.
            if (_path.IndexOf("%ProgramFiles%") == 0 ||
                _path.IndexOf("%CommonProgramFiles%") == 0 ||
                _path.IndexOf("%System%") == 0 ||
                _path.IndexOf("%LocalApplicationData%") == 0 ||
                _path.IndexOf("%Windows%") == 0 ||
                _path.IndexOf("C:\\APM_Setup") == 0)
            {
                return true;
            }
            return false;

        }

        /// <summary>
        /// Builds a plain-text report of install date, program version, OS and CPU, with the
        /// assembly version on its own line.
        /// </summary>
        public static string GetPCEnv()
        {

            StringBuilder _info = new StringBuilder();
            _info.AppendLine(" ");
            _info.AppendLine("  ");

            _info.AppendLine("  윈도우   설치일: " + WindowsInstalledDate);
            _info.AppendLine("  프로그램  버 전: 왓클린64 ");
            _info.AppendLine(LanneViaUtils.AssemblyVersion.ToString());
            _info.AppendLine("");
            _info.AppendLine("");
            _info.AppendLine("    OS : " + GarleRo.PCInfo.GetWindowVersion());
            _info.AppendLine("    CPU: " + LanneViaUtils.ProcessInformation);
            _info.AppendLine("");
            _info.AppendLine("");
            return _info.ToString();
        }

        /// <summary>
        /// HTML variant of GetPCEnv that separates lines with &lt;BR&gt; and puts the version on
        /// the same line as its label.
        /// </summary>
        public static string GetPCEnvHtml()
        {
            StringBuilder myEnvList = new StringBuilder();
            myEnvList.AppendLine("  윈도우   설치일: " + LanneViaUtils.WindowsInstalledDate);
            myEnvList.AppendLine("<BR>  프로그램 버 전: 왓클린64 "+ LanneViaUtils.AssemblyVersion.ToString());
            myEnvList.AppendLine("<BR>");


            myEnvList.AppendLine("<BR>    OS : " + PCInfo.GetWindowVersion());
            myEnvList.AppendLine("<BR>    CPU: " + ProcessInformation);
            myEnvList.AppendLine("<BR>");

            return myEnvList.ToString();
        }


        public static string GetWindowVersion
        {
            get
            {
                return PCInfo.GetWindowVersion();
            }
        }


        /// <summary>
        /// True only when the list exists, holds items and has at least one selected item.
        /// </summary>
        public static bool HasSelectedItem(ListView _lv)
        {
            if (null == _lv)
                return false;
            if (0 == _lv.Items.Count)
                return false;
            if (0 == _lv.SelectedItems.Count)
                return false;

            return true;
        }


        //윈도우 XP인지
        public static bool IsWindowsXP()
        {
            // Major version 5 with a minor version above 0, so 5.1 and 5.2 count and 5.0 does not.
            OperatingSystem os = Environment.OSVersion;
            Version ver = os.Version;
            if (5 == ver.Major && ver.Minor > 0)
            {
                return true;
            }


            return false;
        }

        /// <summary>
        /// 어셈블리에 심어진 버전을 뿌린다.
        /// </summary>
        /// <returns></returns>
        public static Version AssemblyVersion
        {
            // Reads the version of the assembly containing this code, whichever assembly called
            // it.
            get
            {
                return Assembly.GetExecutingAssembly().GetName().Version;
            }
        }

        //윈도우 Vista인지
        public static bool IsWindowsVista()
        {
            // Vista is taken to be exactly 6.0.
            OperatingSystem os = Environment.OSVersion;
            Version ver = os.Version;
            //Windows Vista - 6.0.6000
            if (6 == ver.Major && ver.Minor == 0)
            {
                return true;
            }


            return false;
        }



        //윈도우7인지
        public static bool IsWindows7()
        {
            // Windows 7 is taken to be exactly 6.1.
            OperatingSystem os = Environment.OSVersion;
            Version ver = os.Version;
            //Windows 7 - 6.1
            if (6 == ver.Major && ver.Minor == 1)
            {
                return true;
            }


            return false;
        }

        //윈도우8인지
        public static bool IsWindows8()
        {
            //Windows 8 - 6.2
            OperatingSystem os = Environment.OSVersion;
            // Environment.OSVersion can report 6.2 for later Windows releases when the application
            // manifest does not declare them, and those systems then also match here.
            Version ver = os.Version;
            //Windows 8 - 6.2
            if (6 == ver.Major && ver.Minor == 2)
            {
                return true;
            }


            return false;
        }



        public static bool IsWindowsVistaor7()
        {
            // True for 6.0 or 6.1; GetRegValue uses this to decide how multi-string values are
            // returned.
            return IsWindows7() || IsWindowsVista();
        }

        public static string OsToString()
        {
            // Checks run in order and the first match wins; any other version returns the
            // PlatformID name, e.g. "Win32NT".
            if (IsWindowsXP())
                return "XP";
            else if (IsWindowsVista())
                return "VISTA";
            else if (IsWindows7())
                return "WIN7";
            else if (IsWindows8())
                return "WIN8";
            else
                return Environment.OSVersion.Platform.ToString();
        }

        public static void TraceString(string _strData)
        {
            // Trace.Write is compiled only when the TRACE symbol is defined, adds no newline and
            // goes to the configured trace listeners.
            Trace.Write(_strData);
        }
        /// <summary>
        /// 모든 VirusTitle을 보정한다.
        /// </summary>
        /// <param name="strTitle"></param>
        /// <returns></returns>
        public static string VerifyTitle(string strTitle)
        {
            if (string.IsNullOrEmpty(strTitle))
                return "";

            // Removes every double quote anywhere in the text, then trims spaces only at both
            // ends; tabs stay. E.g. "  \"Foo\"  " becomes "Foo".
            strTitle = strTitle.Replace("\"", "");
            strTitle = strTitle.TrimStart(' ');
            strTitle = strTitle.TrimEnd(' ');
            if (strTitle == " ")
                return "";

            if (strTitle == "  ")
                return "";
            return strTitle;
        }

        public static bool IsDelItem(string sFlag)
        {
            // Null or empty flags count as removable; only the "필수" flag is kept, and any other
            // text returns true.
            if (null == sFlag || "" == sFlag)
                return true;
            switch (sFlag)
            {
                case "필수":
                    return false;
            }
            return true;
        }

        /// <summary>
        /// 이 프로세스는 기본적인 프로세스입니다.
        /// lannevia에서 처리하면 안되는 것들이죠. 
        /// </summary>
        /// <param name="strName"></param>
        /// <returns></returns>
        public static bool IsBasicProcess(string strName)
        {
            // Only a lowercase ".exe" is removed, and names are compared exactly, so "svchost.exe"
            // is protected but "SVCHOST.EXE" is not. "IEXPLORE" matches only in upper case, and
            // both spellings of idle are listed. A null name throws.
            strName = strName.Replace(".exe", "");
            switch (strName)
            {
                case "services": return true;
                case "svchost": return true;
                case "alg": return true;
                case "csrss": return true;
                case "ctfmon": return true;
                case "explorer": return true;
                case "lsass": return true;
                case "smss": return true;
                case "winlogon": return true;
                case "wuauclt": return true;
                case "rundll32": return true;
                case "wmiprvse": return true;
                case "IEXPLORE": return true;
                case "wscntfy": return true;
                case "LanneVia": return true;
                case "System": return true;
                case "idle": return true;
                case "Idle": return true;
                default: return false;
            }
        }

        /// <summary>
        /// 주어진 프로세스들을 모두 종료한다.
        /// </summary>
        /// <param name="ps"></param>
        public static void KillProcess(Process[] ps)
        {
            // A null or empty array is a no-op.
            if (ps == null || ps.Length == 0)
                return;
            foreach (Process psTmp in ps)
            {
                // Kill throws for a process that has already exited or cannot be ended; the
                // remaining processes are still killed.
                try
                {
                    // Kill returns without waiting for the process to exit, so a caller that needs
                    // the process gone must wait on it.
                    psTmp.Kill();
                }
                catch
                { }
            }

        }


        /// <summary>
        /// dll 언로드 하기.
        /// 되면 언로드된 확인된 dll true , 만약에 타겟이 명시되어 있어서 제거 못하	면  false 	
        /// </summary>
        /// <param name="_path"></param>
        /// <returns></returns>
        public static bool UnloadDLL(string _path)
        {
            // Candidate paths come only from a %ProgramFiles% token, expanded once to the native
            // and once to the x86 program folder. For any other path the list stays empty, no
            // module is freed and true is returned.
            try
            {
                //unload할 때 지우는 경로.
                List<string> listUnloadPath = new List<string>();
                if (_path.IndexOf("%ProgramFiles%") >= 0)
                {
                    listUnloadPath.Add(_path.Replace("%ProgramFiles%", Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles)));
                    listUnloadPath.Add(_path.Replace("%ProgramFiles%", Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86)));
                }
                Console.WriteLine("DLLUNLOAD:(_path)" + _path);

                IntPtr PtrModule;
                foreach (string s in listUnloadPath)
                {
                    // Candidates that do not exist on disk are skipped.
                    if (!File.Exists(s))
                    {
                        continue;
                    }
                    Console.WriteLine("dll 실제로 삭제하겠다.:" + s);

                    try
                    {
                        // The first existing candidate that is not loaded in this process ends the
                        // method with false, so later candidates are not tried.
                        PtrModule = GetModuleHandle(s);
                        Console.WriteLine("GetModuleHandle(s):" + PtrModule);
                        Console.WriteLine("DLLUNLOAD:" + s);

                        if (PtrModule == IntPtr.Zero)
                        {
                            return false;
                        }

                        if (PtrModule != IntPtr.Zero)
                        {
                            Console.WriteLine("시도 중 :FreeLibrary(Handle)");
                            // The result of FreeLibrary is not checked, so true is reported once
                            // each existing candidate had a nonzero handle.
                            FreeLibrary(PtrModule);

                        }

                    }
                    catch (Exception)
                    {
                        return false;
                    }

                }

                Console.WriteLine("dll 삭제 성공");
                return true;
            }
            catch
            {
                return false;
            }

        }



        /// <summary>
        /// 제거할 BHO 레지스터리 키 제거
        /// ie 플러그인 리무버시 용
        /// </summary>
        /// <param name="_keyname"></param>
        public static bool RemoveBHO(string _keyname)
        {
            // Deletes the subkey named _keyname, e.g. a class ID string, from each of five keys
            // where it exists. The keys are opened before the try blocks, so an access failure
            // while opening propagates to the caller instead of producing false.
            bool blRet = true;
            List<RegistryKey> listreg = new List<RegistryKey>();
            listreg.Add(RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Default).OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Browser Helper Objects", RegistryKeyPermissionCheck.ReadWriteSubTree));
            listreg.Add(RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Default).OpenSubKey("SOFTWARE\\Classes\\CLSID", RegistryKeyPermissionCheck.ReadWriteSubTree));
            listreg.Add(RegistryKey.OpenBaseKey(RegistryHive.ClassesRoot, RegistryView.Default).OpenSubKey("CLSID", RegistryKeyPermissionCheck.ReadWriteSubTree));
            listreg.Add(RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Default).OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Ext\\Stats", RegistryKeyPermissionCheck.ReadWriteSubTree));
            // A fixed subkey under HKEY_USERS; if it is missing OpenSubKey returns null, and the
            // loop skips it.
            listreg.Add(RegistryKey.OpenBaseKey(RegistryHive.Users, RegistryView.Default).OpenSubKey("S-1-5-21-1000000000-2000000000-3000000000-500\\Software\\Microsoft\\Windows\\CurrentVersion\\Ext\\Stats", RegistryKeyPermissionCheck.ReadWriteSubTree));
            

            foreach (RegistryKey r in listreg)
            {

                try
                {
                    // The name is compared exactly and case-sensitively against the subkey names.
                    if (r != null && r.GetSubKeyNames().ToArray().Contains(_keyname))
                    {
                        Console.WriteLine("keyname 존재:" + _keyname);
                        // Passing false means a key that vanished between the check and the delete
                        // does not throw.
                        r.DeleteSubKeyTree(_keyname, false);
                    }
                    else
                    {
                        Console.WriteLine("keyname  없음:" + _keyname);
                    }
                }
                catch
                {
                    // A failure on one key marks the result false but the remaining keys are still
                    // processed.
                    blRet = false;
                }

            }
            return blRet;

        }

        /// <summary>
        /// 책갈피 레지스터리키 제거
        /// </summary>
        /// <param name="_keyname"></param>
        public static bool RemoveBHOName(string _keyname)
        {
            // Removes the name from the merged classes root and then from HKLM\SOFTWARE\Classes;
            // the result is false if any step throws.
            bool blRet = true;
            List<RegistryKey> listreg = new List<RegistryKey>();

            try
            {
                // DeleteSubKey, unlike DeleteSubKeyTree, throws when the key has subkeys; the
                // catch turns that into a false result, and the HKLM pass below still runs.
                if (Registry.ClassesRoot.GetSubKeyNames().Contains(_keyname))
                    Registry.ClassesRoot.DeleteSubKey(_keyname);
            }
            catch
            {
                blRet = false;
            }


            listreg.Add(RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Default).OpenSubKey("SOFTWARE\\Classes", RegistryKeyPermissionCheck.ReadWriteSubTree));


            foreach (RegistryKey r in listreg)
            {
                try
                {
                    if (r != null && r.GetSubKeyNames().ToArray().Contains(_keyname))
                    {
                        Console.WriteLine("keyname 존재:" + _keyname);
                        r.DeleteSubKeyTree(_keyname, false);
                    }
                    else
                    {
                        Console.WriteLine("keyname  없음:" + _keyname);
                    }
                }
                catch
                {
                    blRet = false;
                }

            }
            return blRet;

        }

        /// <summary>
        /// keyname에 해당하는 시작 레지스터리 키 지우기
        /// </summary>
        /// <param name="_keyname"></param>
        /// <returns></returns>
        public static bool RemoveStartReg(string _keyname)
        {
            // Deletes the value named _keyname, not a key, from the Run keys of HKLM and HKCU in
            // both the default and 32-bit views. On 64-bit Windows the 32-bit view of HKLM reaches
            // the redirected copy; where views coincide the second pass finds nothing.
            bool blRet = true;
            List<RegistryKey> listreg = new List<RegistryKey>();
            listreg.Add(RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Default).OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run", RegistryKeyPermissionCheck.ReadWriteSubTree));

            listreg.Add(RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Default).OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run", RegistryKeyPermissionCheck.ReadWriteSubTree));
            listreg.Add(RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run", RegistryKeyPermissionCheck.ReadWriteSubTree));
            listreg.Add(RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Registry32).OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run", RegistryKeyPermissionCheck.ReadWriteSubTree));
            foreach (RegistryKey r in listreg)
            {
                try
                {
                    if (r != null && r.GetValueNames().Contains(_keyname))
                    {
                        Console.WriteLine("keyname 존재:" + _keyname);
                        r.DeleteValue(_keyname, false);
                    }
                    else
                    {
                        Console.WriteLine("keyname  없음:" + _keyname);
                    }
                }
                catch
                {
                    blRet = false;
                }

            }

            return blRet;
        }
        public static ProgramFlag StringToProgramFlag(string strFlag)
        {
            // Null, empty or whitespace-only text gives UnKnown; nonblank text that matches no
            // case gives 알수없음, a different member. Matching is exact, so " 광고" with a leading
            // space is not recognized.
            if (string.IsNullOrWhiteSpace(strFlag))
            {
                return ProgramFlag.UnKnown;
            }
            switch (strFlag)
            {
                case "": return ProgramFlag.UnKnown;
                case " ": return ProgramFlag.UnKnown;
                case "  ": return ProgramFlag.UnKnown;
                case "제거": return ProgramFlag.제거;
                case "광고": return ProgramFlag.광고;
                case "바이러스": return ProgramFlag.바이러스;
                case "삭제": return ProgramFlag.삭제;
                case "검색도우미": return ProgramFlag.검색도우미;
                case "스파이웨어": return ProgramFlag.스파이웨어;
                case "애드웨어": return ProgramFlag.애드웨어;
                case "쇼핑": return ProgramFlag.쇼핑;
                case "적립금": return ProgramFlag.적립금;
                case "스폰서": return ProgramFlag.스폰서;
                case "유료": return ProgramFlag.유료;
                case "그리드": return ProgramFlag.그리드;
                case "툴바": return ProgramFlag.툴바;
                case "웹보안": return ProgramFlag.웹보안;
                case "주의": return ProgramFlag.주의;
                case "지정": return ProgramFlag.지정;
                case "자동": return ProgramFlag.자동;
                case "개발툴": return ProgramFlag.개발툴;
                case "백신": return ProgramFlag.백신;
                case "필수": return ProgramFlag.필수;
                case "드라이버": return ProgramFlag.드라이버;
                case "추천": return ProgramFlag.추천;
                case "업데이트": return ProgramFlag.업데이트;
                case "선택": return ProgramFlag.선택;
                case "미사용": return ProgramFlag.미사용;
                case "게임": return ProgramFlag.게임;
                case "동영상": return ProgramFlag.동영상;
                default: return ProgramFlag.알수없음;
            }

        }
        /// <summary>
        /// 다른 툴로 검색
        /// </summary>
        /// <param name="_str"></param>
        /// <returns></returns>
        public static string GetGoogleSearchQuery(string _str)
        {
            // UrlEncode encodes spaces as '+', which the search query parameter accepts.
            return "http://www.google.com/search?q=" + HttpUtility.UrlEncode(_str);
        }

        /// <summary>
        /// 다른 툴로 검색
        /// </summary>
        /// <param name="_str"></param>
        /// <returns></returns>
        public static string GetNaverSearchQuery(string _str)
        {
            // Same encoding as the Google query, for the Naver search page.
            return "http://search.naver.com/search.naver?query=" + HttpUtility.UrlEncode(_str);
        }

        /// <summary>
        /// 폴더 사이즈를 최대 사이즈 이상이면 loop종료
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public static long GetDirSize(DirectoryInfo info, long parentsize, long maxsize, ref bool exceededMax)
        {
            // Sums this folder's file sizes and then recurses into subfolders. exceededMax is
            // shared by ref, so once any level sets it, each caller stops after its current child.
            // The return is a partial total once the limit is hit, or whatever was summed before
            // an access error. E.g. maxsize 100, files totaling 60 and one child of 50: the child
            // returns 50, the parent reaches 110, sets the flag and stops.
            long allsize = 0;
            try
            {
                FileInfo[] fileInfo = info.GetFiles();
                foreach (FileInfo fIn in fileInfo)
                {
                    allsize += fIn.Length;
                    // Breaking here ends only the file loop; the subfolder loop still runs, scans
                    // the first subfolder and then stops on the exceededMax check.
                    if (allsize > maxsize)
                    {
                        exceededMax = true;
                        break;
                    }
                }

                DirectoryInfo[] sfArr = info.GetDirectories();
                foreach (DirectoryInfo subInfo in sfArr)
                {
                    //파일 사이들 이미 많은 상황이라면 바로 종료
                    allsize += GetDirSize(subInfo, allsize, maxsize, ref exceededMax);
                    if (allsize > maxsize
                        || exceededMax)
                    {
                        exceededMax = true;
                        break;
                    }
                }
            }
            catch
            { }

            return allsize;
        }

        /// <summary>
        /// Uses binary units. KBytes rounds up, e.g. 1500 bytes gives 2 KB; MBytes shows two
        /// decimals, e.g. 1,572,864 gives "1.50 MB". Best shows GB above 100 GB, MB above 100 MB,
        /// e.g. 209,715,200 gives "200.00 MB", and otherwise KB rounded up. Decimal separators
        /// follow the current culture.
        /// </summary>
        public static string GetSizeString(long size, eSizeDisplayType displayType)
        {
            double oneGigaByte = Math.Pow(2, 30);
            double oneMegaByte = Math.Pow(2, 20);
            double oneKiloByte = Math.Pow(2, 10);
            if (displayType == eSizeDisplayType.Bytes)
                return string.Format("{0} bytes", size);
            else if (displayType == eSizeDisplayType.KBytes)
                return string.Format("{0} KB", (int)Math.Ceiling(size / oneKiloByte));
            else if (displayType == eSizeDisplayType.MBytes)
            {
                double tmp = Math.Round((size / oneMegaByte), 2);
                return string.Format("{0:f2} MB", tmp);
            }
            else if (displayType == eSizeDisplayType.Best)
            {
                // best is used only for sizes up to 100 bytes, giving "1 KB" for 1 to 100 and "0
                // KB" for 0.
                long best = (long)Math.Ceiling(size / oneKiloByte);
                if (size <= 100)
                    return string.Format("{0} KB", best);
                else if (size > (100 * oneGigaByte))
                    return string.Format("{0:f2} GB", Math.Round((size / oneGigaByte), 2));
                else if (size > (100 * oneMegaByte))
                    return string.Format("{0:f2} MB", Math.Round((size / oneMegaByte), 2));
                else
                    return string.Format("{0} KB", (int)Math.Ceiling(size / oneKiloByte));
            }
            else//byte는 표시 안함
                return string.Format("{0} KB", (int)Math.Ceiling(size / oneKiloByte));

        }




        /// <summary>
        /// 재권장에 대한 것 처리.
        /// </summary>
        /// <param name="_PageName"></param>
        /// <param name="_sFlag"></param>
        /// <returns></returns>
        public static bool IsRecommendDelItem(PageName _PageName, string _sFlag)
        {
            // Service pages also recommend 웹보안 and 미사용 and then fall through to the shared list.
            // IE extension pages recommend everything except 필수, null and empty included. Other
            // pages use only the shared list.
            if (_PageName == PageName.ServiceList)
            {
                if (_sFlag == "웹보안")
                    return true;
                if (_sFlag == "미사용")
                    return true;
            }
            else if (_PageName == PageName.IE_EXT)
            {
                if (_sFlag != "필수")
                    return true;
                return false;
            }

            switch (_sFlag)
            {
                case "바이러스": return true;
                case "툴바": return true;
                case "광고": return true;
                case "유료": return true;
                case "삭제": return true;
                case "검색도우미": return true;
                case "애드웨어": return true;
                case "스파이웨어": return true;
                case "쇼핑": return true;
                case "스폰서": return true;
                case "적립금": return true;
                case "그리드": return true;
                case "주의": return true;
            }
            return false;
        }
        /// <summary>
        /// 꼭제거를 권하는 것에 대한 처리
        /// </summary>
        /// <param name="_sFlag"></param>
        /// <param name="bIncludeEmpty"></param>
        /// <returns></returns>
        public static bool IsMustDelItem(String _sFlag, bool bIncludeEmpty)
        {
            // Null or empty flags count only when bIncludeEmpty is set; otherwise a null flag
            // matches no case and returns false.
            if (bIncludeEmpty)
                if (null == _sFlag || "" == _sFlag)
                    return true;
            switch (_sFlag)
            {

                case "바이러스": return true;
                case "툴바": return true;
                case "광고": return true;
                case "유료": return true;
                case "삭제": return true;
                case "검색도우미": return true;
                case "애드웨어": return true;
                case "스파이웨어": return true;
                case "쇼핑": return true;
                case "스폰서": return true;
                case "적립금": return true;
                case "그리드": return true;
                case "주의": return true;

            }
            return false;
        }

        /// <summary>
        /// Mirrors the thirteen flags of the string overload and the shared list of
        /// IsRecommendDelItem; the three lists must be kept in step.
        /// </summary>
        public static bool IsMustDelItem(ProgramFlag _sFlag)
        {
            switch (_sFlag)
            {

                case ProgramFlag.바이러스: return true;
                case ProgramFlag.툴바: return true;
                case ProgramFlag.광고: return true;
                case ProgramFlag.유료: return true;
                case ProgramFlag.삭제: return true;
                case ProgramFlag.검색도우미: return true;
                case ProgramFlag.애드웨어: return true;
                case ProgramFlag.스파이웨어: return true;
                case ProgramFlag.쇼핑: return true;
                case ProgramFlag.스폰서: return true;
                case ProgramFlag.적립금: return true;
                case ProgramFlag.그리드: return true;
                case ProgramFlag.주의: return true;

            }
            return false;
        }

        /// <summary>
        /// path를 넣어서 폴더에 이하에 들어 가 있는 파일들을 요약해서 나타내준다.
        /// </summary>
        /// <param name="_path"></param>
        /// <returns></returns>
        public static string GetFolderFileList(string _path)
        {
            // Each folder adds a blank line and its path as a header, then recurses into its
            // subfolders with no depth limit. A folder whose files cannot be read still gets its
            // header.
            StringBuilder _sbLog = new StringBuilder();
            _sbLog.AppendLine(System.Environment.NewLine + _path);
            List<string> lt = new List<string>();
            try
            {
                lt.AddRange(Directory.GetFiles(_path));
            }
            catch
            { }
            //파일이 10개 이하일 경우 전체 아니면 위험한것만
            if (lt.Count < 10)
            {
                foreach (string s in lt)
                {
                    _sbLog.AppendLine("       " + Path.GetFileName(s));
                }
            }
            else
            {
                foreach (string s in lt)
                {
                    if (Path.GetExtension(s).ToLower() == ".exe" ||
                        Path.GetExtension(s).ToLower() == ".dll" ||
                        Path.GetExtension(s).ToLower() == ".ocx")
                    {
                        _sbLog.AppendLine("       " + Path.GetFileName(s));
                    }

                }

            }

            // An unreadable subfolder list is skipped like an unreadable file list.
            List<string> ld = new List<string>();
            try
            {
                ld.AddRange(Directory.GetDirectories(_path));
            }
            catch
            { }
            foreach (string s in ld)
            {
                _sbLog.Append(GetFolderFileList(s));
            }

            return _sbLog.ToString();


        }




        /// <summary>
        /// 마지막 글자에 받침이 있는지..
        /// </summary>
        /// <param name="_str"></param>
        /// <returns></returns>
        public static bool HaveLastChar(string _str)
        {
            //마지막글자 따기					
            _str = _str.Substring(_str.Length - 1, 1);
            char check = _str.ToCharArray(0, 1)[0];

            int code = Convert.ToInt32(check);
            UInt32 t = 0;			//종성 받침처리
            if (code < 44032 || code > 55203)
                return false;
            else
            {
                UInt32 tmp = (Convert.ToUInt32(check - 44032));

                t = tmp % 28;
                return t != 0;
            }
        }

        /// <summary>
        /// Splits the first character into initial, medial and final jamo with the same arithmetic
        /// as HaveLastChar and prints them. E.g. '한' is 54620: the offset 10588 gives final 4
        /// ('ㄴ'), then 378 gives medial 0 ('ㅏ'), and 18 gives initial 'ㅎ'.
        /// </summary>
        public static void Make(string origString)
        {

            char check = origString.ToCharArray(0, 1)[0];
            int code = Convert.ToInt32(check);
            UInt32 t = 0, c = 0, j = 0;			//종성 받침처리

            // Arrays follow Unicode jamo order: 19 initials, 21 medials and 28 finals, where final
            // index 0 is a blank for no final consonant.
            char[] fNand = { 'ㄱ', 'ㄲ', 'ㄴ', 'ㄷ', 'ㄸ', 'ㄹ', 'ㅁ', 'ㅂ', 'ㅃ', 'ㅅ', 'ㅆ', 'ㅇ', 'ㅈ', 'ㅉ', 'ㅊ', 'ㅋ', 'ㅌ', 'ㅍ', 'ㅎ' };
            char[] mNand = { 'ㅏ', 'ㅐ', 'ㅑ', 'ㅒ', 'ㅓ', 'ㅔ', 'ㅕ', 'ㅖ', 'ㅗ', 'ㅘ', 'ㅙ', 'ㅚ', 'ㅛ', 'ㅜ', 'ㅝ', 'ㅞ', 'ㅟ', 'ㅠ', 'ㅡ', 'ㅢ', 'ㅣ' };
            char[] lNand = { ' ', 'ㄱ', 'ㄲ', 'ㄳ', 'ㄴ', 'ㄵ', 'ㄶ', 'ㄷ', 'ㄹ', 'ㄺ', 'ㄻ', 'ㄼ', 'ㄽ', 'ㄾ', 'ㄿ', 'ㅀ', 'ㅁ', 'ㅂ', 'ㅄ', 'ㅅ', 'ㅆ', 'ㅇ', 'ㅈ', 'ㅊ', 'ㅋ', 'ㅌ', 'ㅍ', 'ㅎ' };
            if (code < 44032 || code > 55203)
                Console.WriteLine("{0}의 초성 : {1}, 중성 : {2}, 종성 : {3}", origString, origString, "", "");
            else
            {
                UInt32 tmp = (Convert.ToUInt32(check - 44032));

                t = tmp % 28;
                tmp = (tmp - t) / 28;
                c = tmp % 21;
                tmp = (tmp - c) / 21;
                j = tmp;
            }
            Console.WriteLine("{0}의 초성 : {1}, 중성 : {2}, 종성 : {3}", origString, fNand[j].ToString(), mNand[c].ToString(), lNand[t].ToString());
            TraceString("종성 :" + lNand[t].ToString());
        }

        /// <summary>
        /// Cuts a command line down to a path. It cuts after ".exe " (found case-insensitively,
        /// with the original case kept), then at the first comma, then at the first '/', and then
        /// trims quotes and spaces. E.g. "C:\App\run.exe -x" gives "C:\App\run.exe";
        /// "C:\Windows\x.dll,Entry" gives "C:\Windows\x.dll".
        /// </summary>
        public static string MakeValidFilePath(string _path)
        {

            try
            {
                //2006년부터는 확장자 이후의 별도 옵션은 제거한다.
                string ext = Path.GetExtension(_path);


                char[] invalidPathChars = Path.GetInvalidPathChars();
                string temp = _path;
                int idx = 0;
                //예를들어서 \"C:\\GOM\\GOMSET_1252.EXE /first?17646\" 이런걸 맨뒤에 모조리 다 버림
                //\"C:\\GOM\\GOMSET_1252.exe 가 나옴 
                if (-1 != (idx = temp.ToLower().IndexOf(".exe ")))
                {
                    temp = temp.Substring(0, idx + 4);
                }

                if (-1 != (idx = temp.IndexOf(',')))
                {
                    temp = temp.Substring(0, idx);
                }

                if (-1 != (idx = temp.IndexOf('/')))
                {
                    temp = temp.Substring(0, idx);
                }

                temp = temp.Trim(new char[] { '"' });

                temp = temp.Trim(new char[] { ' ' });


                return temp;
            }
            catch
            {
                return "";
            }


        }

        /// <summary>
        /// 정상적인 인터롭이 호출되었는가 ?
        /// </summary>
        public static bool IsGood_Interop_IWshRuntimeLibrary
        {
            // Each read creates a new WshShell COM object; true means the interop assembly loaded
            // and the COM class could be created.
            get
            {
                try
                {
                    IWshRuntimeLibrary.WshShell objShell = new IWshRuntimeLibrary.WshShellClass();
                    return true;
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 동영상 파일들인지 판단해준다.
        /// </summary>
        /// <param name="_ext"></param>
        /// <returns></returns>
        public static bool IsMovieFiles(string _ext)
        {
            // Expects a lowercase extension with its leading dot; ".AVI" or "avi" returns false.
            switch (_ext)
            {
                case ".avi": return true;
                case ".mov": return true;
                case ".mpeg": return true;
                case ".mpg": return true;
                case ".dat": return true;
                case ".asf": return true;
                case ".wmv": return true;
                case ".rm": return true;
                case ".vob": return true;
                case ".k2v": return true;
            }
            return false;
        }



        public static object GetRegValue(string _hive, string subKey,string _ValueName)
        {
            // Accepts short or long names for HKCR, HKCU and HKLM, but only long names for
            // HKEY_USERS and HKEY_CURRENT_CONFIG. The key is opened read-only; an unknown hive, a
            // missing key or a read error gives null, and the key is closed in every case.
            RegistryKey _Reg=null;

            switch (_hive)
            {
                case "HKCR": case "HKEY_CLASSES_ROOT":
                    _Reg = Registry.ClassesRoot.OpenSubKey(subKey);
                    break;
                case "HKCU": case "HKEY_CURRENT_USER":
                    _Reg = Registry.CurrentUser.OpenSubKey(subKey);
                    break;
                case "HKLM": case "HKEY_LOCAL_MACHINE":
                    _Reg = Registry.LocalMachine.OpenSubKey(subKey);
                    break;
                case "HKEY_USERS":
                    _Reg = Registry.Users.OpenSubKey(subKey);
                    break;
                case "HKEY_CURRENT_CONFIG":
                    _Reg = Registry.CurrentConfig.OpenSubKey(subKey);
                    break;
                default:
                    _Reg =  null;
                    break;
            }

            if (null == _Reg)
                return null;
            try
            {
                //윈도우가 비스타 또는 윈도우7일 경우만 실행 (여러 줄 값이면 첫 줄, 그 밖의 값은 그대로)
                if (IsWindowsVistaor7() && _Reg.GetValue(_ValueName) is object[] RecentPath)
                {
                    return RecentPath[0];
                }
                return _Reg.GetValue(_ValueName);
            }
            catch
            {
                return null;
            }
            finally
            {
                _Reg.Close();
            }
        }

        public static string RecentFolderPath
        {
            get
            {

                // Opened for reading only. A missing Shell Folders key leads to the null return.
                RegistryKey rk = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Shell Folders");
                if (null == rk)
                {
                    TraceString("최근 문서 읽는데 실패");
                    return null;
                }
                string sRet = Convert.ToString(rk.GetValue("Recent"));
                rk.Close();
                return sRet;
            }

        }




    }
}
