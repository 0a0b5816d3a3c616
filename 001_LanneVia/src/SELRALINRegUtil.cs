/*
 * Wraps Windows registry access for the rest of the program. GetRegistryKey turns a hive name or a
 * "hive\path" string into an open key, and most read and write helpers chain OpenSubKey on that
 * result inside try/catch, so any missing key or denied access comes back as "", null or false
 * instead of an exception. Other helpers walk the Uninstall keys in the 32-bit and 64-bit views to
 * build a program list without duplicate names, read the Run keys into StartProgramInfo entries,
 * and look up CLSID titles and server paths. ExportKey runs regedit to write a key to a file under
 * GLOBAL.Instance.BackupPath. No call order is required between the helpers.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Diagnostics;
using IWshRuntimeLibrary;
using System.Reflection;
using LanneVia.define;


namespace LanneVia
{
    /// <summary>
    /// All members are static. Keys returned to callers stay open, and the caller owns them.
    /// </summary>
    public static class SELRALINRegUtil
    {
        /// <summary>
        /// Win32 value query that works on a raw key handle, such as the pointer GetRegistryHandle
        /// extracts. When lpData is IntPtr.Zero, the API reports the size of buffer it needs in
        /// lpcbData. It returns a Win32 error code, with 0 meaning success.
        /// </summary>
        [DllImport("advapi32.dll", EntryPoint = "RegQueryValueEx", SetLastError = true)]
        private static extern UInt32 RegQueryValueEx(UIntPtr hKey, string lpValueName, int lpReserved, ref RegistryValueKind lpType, IntPtr lpData, ref int lpcbData);

        /// <summary>
        /// Writes one key to a .reg file by running "regedit /e file key" and blocks until regedit
        /// exits, so the file is complete when this returns.
        /// </summary>
        public static void ExportKey(RegistryKey _Reg, string SavePath)
        {
            // Stays "" if _Reg is null, because the exception below is swallowed. The export then
            // still runs, with an empty quoted key name.
            string regKeyName = "";
            try
            {
                // ToString gives the full path, for example HKEY_LOCAL_MACHINE\Software\Vendor.
                // For a 32-bit view this becomes HKEY_LOCAL_MACHINE\Software\Wow6432Node\Vendor,
                // because regedit takes a plain path and has no view switch. Replace is
                // case-sensitive, so it matches only "\Software\" in exactly that casing.
                regKeyName = _Reg.ToString();
                //64비트 운영체제 32비트일 경우 Wow6432Node
                if (_Reg.View == RegistryView.Registry32)
                {
                    //32bit Application
                    //HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node
                    regKeyName = regKeyName.Replace(@"\Software\", @"\Software\Wow6432Node\");
                }
            }
            catch
            {
            }

            // Both names are wrapped in quotes on the command line, so an embedded quote would
            // split the arguments; such input is refused silently. A null SavePath passes this
            // check and concatenates as "".
            if (regKeyName.Contains("\"") || (null != SavePath && SavePath.Contains("\"")))
                return;

            // Example: with BackupPath C:\Backup and SavePath a.reg, the arguments become /e
            // "C:\Backup\a.reg" "HKEY_LOCAL_MACHINE\Software\Vendor".
            string strFile = "\"" + GLOBAL.Instance.BackupPath + @"\" + SavePath + "\"";
            string strName = "\"" + regKeyName + "\"";

            Process prcClient = new Process();

            try
            {
                prcClient.StartInfo.FileName = "regedit.exe";
                prcClient.StartInfo.UseShellExecute = false;
                // Process.Start can return null when no new process is started, which is why both
                // the wait and the Dispose check for null first.
                prcClient = Process.Start("regedit.exe", "/e " + strFile + " " + strName);
                if (null != prcClient)
                    prcClient.WaitForExit();
            }
            finally
            {
                if (null != prcClient)
                    prcClient.Dispose();
            }
        }

        /// <summary>
        /// Accepts short forms only for HKCR, HKCU and HKLM, and long forms for all five hives.
        /// Matching is case-sensitive, so "hklm" gives null. A sub path is opened read-only.
        /// </summary>
        public static RegistryKey GetRegistryKey(string _str)
        {
            try
            {
                // The hive is the text before the first backslash. A string that starts with a
                // backslash (idx 0) goes to the bare-hive branch and matches nothing, which gives
                // null. A null _str throws and is caught, which also gives null.
                int idx = _str.IndexOf(@"\");
                string _hive = "";
                if (idx > 0)
                {
                    _hive = _str.Substring(0, idx);
                    // Example: "HKLM\Software\Vendor" gives hive "HKLM" and subKey
                    // "Software\Vendor". OpenSubKey returns null for a missing subkey.
                    string subKey = _str.Replace(_hive + @"\", "");
                    switch (_hive)
                    {
                        case "HKCR":
                        case "HKEY_CLASSES_ROOT":
                            return Registry.ClassesRoot.OpenSubKey(subKey);
                        case "HKCU":
                        case "HKEY_CURRENT_USER":
                            return Registry.CurrentUser.OpenSubKey(subKey);
                        case "HKLM":
                        case "HKEY_LOCAL_MACHINE":
                            return Registry.LocalMachine.OpenSubKey(subKey);
                        case "HKEY_USERS":
                            return Registry.Users.OpenSubKey(subKey);
                        case "HKEY_CURRENT_CONFIG":
                            return Registry.CurrentConfig.OpenSubKey(subKey);
                        default:
                            return null;
                    }
                }
                else
                {
                    _hive = _str;
                    switch (_hive)
                    {
                        case "HKCR":
                        case "HKEY_CLASSES_ROOT":
                            return Registry.ClassesRoot;
                        case "HKCU":
                        case "HKEY_CURRENT_USER":
                            return Registry.CurrentUser;
                        case "HKLM":
                        case "HKEY_LOCAL_MACHINE":
                            return Registry.LocalMachine;
                        case "HKEY_USERS":
                            return Registry.Users;
                        case "HKEY_CURRENT_CONFIG":
                            return Registry.CurrentConfig;
                        default:
                            return null;
                    }
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// _hive goes through the one-argument overload, so it may itself hold a path, with subKey
        /// opened below it read-only. A null from either step raises NullReferenceException, which
        /// is caught and gives null.
        /// </summary>
        public static RegistryKey GetRegistryKey(string _hive, string subKey)
        {
            try
            {
                return GetRegistryKey(_hive).OpenSubKey(subKey);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Opens HKCR\CLSID with a write-capable handle. If write access is denied, the exception
        /// is caught and null is returned, even though reading alone might have worked.
        /// </summary>
        public static RegistryKey GetKeyCLSID()
        {
            try
            {
                return Registry.ClassesRoot.OpenSubKey("CLSID", RegistryKeyPermissionCheck.ReadWriteSubTree);
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Same as above for CLSID\_id. The id is appended as-is, so it must already be in the form
        /// stored under CLSID, including braces.
        /// </summary>
        public static RegistryKey GetKeyCLSID(string _id)
        {
            try
            {
                return Registry.ClassesRoot.OpenSubKey(@"CLSID\" + _id, RegistryKeyPermissionCheck.ReadWriteSubTree);
            }
            catch
            {
                return null;
            }
        }


        /// <summary>
        /// Reads DisplayName from subKey\_KeyValue, the layout of one Uninstall entry. A missing
        /// key at any level gives "". A present key without DisplayName also gives "", because
        /// Convert.ToString(null) returns an empty string.
        /// </summary>
        public static string GetDisplayName(string _hive, string subKey, string _KeyValue)
        {
            try
            {
                return Convert.ToString(GetRegistryKey(_hive).OpenSubKey(subKey).OpenSubKey(_KeyValue).GetValue("DisplayName"));
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Values are turned into text by Convert.ToString, so a DWORD 1 comes back as "1". Any
        /// failure, or a missing value, gives "".
        /// </summary>
        public static string GetValue(string _hive, string subKey, string _ValueName)
        {
            try
            {
                return Convert.ToString(GetRegistryKey(_hive).OpenSubKey(subKey).GetValue(_ValueName));
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// 레지스트리 값 반환 Object
        /// </summary>
        /// <param name="_hive"></param>
        /// <param name="subKey"></param>
        /// <param name="_ValueName"></param>
        /// <returns></returns>
        public static object GetValueO(string _hive, string subKey, string _ValueName)
        {
            // Returns the value with its registry type intact: string, int for DWORD, long for
            // QWORD, byte[] for binary, string[] for multi-string. Returns null when the value is
            // missing or when any step fails.
            try
            {
                return GetRegistryKey(_hive).OpenSubKey(subKey).GetValue(_ValueName);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Null means the key could not be opened. An existing key with no children gives an empty
        /// array instead, so callers can tell the two cases apart.
        /// </summary>
        public static string[] GetSubKeysNames(string _hive, string subKey)
        {
            try
            {
                return GetRegistryKey(_hive).OpenSubKey(subKey).GetSubKeyNames();
            }
            catch
            {
                return null;
            }
        }

        public static string[] GetValueNames(string _hive, string subKey)
        {
            try
            {
                return GetRegistryKey(_hive).OpenSubKey(subKey).GetValueNames();
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// The kind defaults to String, so a numeric _value is stored as its text form rather than
        /// as a DWORD.
        /// </summary>
        public static bool SetValue(string _hive, string subKey, string _ValueName, object _value)
        {
            return SetValue(_hive, subKey, _ValueName, _value, RegistryValueKind.String);
        }

        /// <summary>
        /// The key must already exist, because OpenSubKey does not create it. A missing subKey,
        /// denied write access, or a value that doesn't fit _kind (for example text with DWord) all
        /// end as false.
        /// </summary>
        public static bool SetValue(string _hive, string subKey, string _ValueName, object _value, RegistryValueKind _kind)
        {
            // The trace is written before the attempt, so every call is logged, including calls
            // that then fail.
            System.Diagnostics.Trace.Write("_hive:" + _hive + ",subKey:" + subKey + ",_ValueName:" + _ValueName + ",_value:" + _value + "kind:" + _kind.ToString());

            try
            {
                GetRegistryKey(_hive).OpenSubKey(subKey, RegistryKeyPermissionCheck.ReadWriteSubTree).SetValue(_ValueName, _value, _kind);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// DeleteSubKey throws, and false is returned, when _KeyName has child keys or does not
        /// exist. Use DeleteSubKeyTree for keys with children.
        /// </summary>
        public static bool DeleteSubKey(string _hive, string subKey, string _KeyName)
        {
            try
            {
                RegistryKey r = GetRegistryKey(_hive).OpenSubKey(subKey, RegistryKeyPermissionCheck.ReadWriteSubTree);
                r.DeleteSubKey(_KeyName);
                return true;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Takes a RegistryHive and an explicit view, unlike the string-based helpers, so callers
        /// can target the 32-bit or the 64-bit tree. It removes _KeyName with all its descendants,
        /// and a missing key gives false.
        /// </summary>
        public static bool DeleteSubKeyTree(RegistryHive _hive, string subKey, string _KeyName, RegistryView _view = RegistryView.Default)
        {
            try
            {
                RegistryKey r = RegistryKey.OpenBaseKey(_hive, _view).OpenSubKey(subKey, true);
                r.DeleteSubKeyTree(_KeyName);
                return true;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// The value type is inferred from the string argument, so it is stored as REG_SZ. An
        /// existing value of the same name is overwritten.
        /// </summary>
        public static bool CreateValue(string _hive, string subKey, string _ValueName, string _ValueData)
        {
            try
            {
                RegistryKey r = GetRegistryKey(_hive).OpenSubKey(subKey, RegistryKeyPermissionCheck.ReadWriteSubTree);
                r.SetValue(_ValueName, _ValueData);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// A value that does not exist makes DeleteValue throw, and that case is reported as false.
        /// </summary>
        public static bool DeleteValue(string _hive, string subKey, string _ValueName)
        {
            try
            {
                RegistryKey r = GetRegistryKey(_hive).OpenSubKey(subKey, RegistryKeyPermissionCheck.ReadWriteSubTree);
                r.DeleteValue(_ValueName);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Reads the private "hkey" field (a SafeRegistryHandle) by reflection. This depends on the
        /// internal layout of RegistryKey; if the field is renamed or retyped, the next lines throw.
        /// </summary>
        public static IntPtr GetRegistryHandle(RegistryKey registryKey)
        {
            Type t = registryKey.GetType();
            FieldInfo fieldHKey = t.GetField("hkey", BindingFlags.Instance | BindingFlags.NonPublic);
            // DangerousGetHandle adds no reference, so the pointer is valid only while registryKey
            // stays open and undisposed.
            IntPtr ptrRegKey = ((SafeHandle)fieldHKey.GetValue(registryKey)).DangerousGetHandle();
            return ptrRegKey;
        }

        //바로가기 정보 확인
        public static IWshShortcut GetShortCutInfo(string _str)
        {
            // Uses the Windows Script Host COM object. For an existing .lnk path, CreateShortcut
            // loads its target, arguments and other fields. For a path that does not exist, it
            // returns a new unsaved shortcut. Any COM failure gives null.
            try
            {
                WshShell wsh = new WshShellClass();
                IWshShortcut sc = (IWshShortcut)wsh.CreateShortcut(_str);
                return sc;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Adds or removes the current executable under HKLM Run in the default view. This needs
        /// write access to HKLM. Nothing here catches exceptions, so a denied open or write reaches
        /// the caller.
        /// </summary>
        public static void SetStartup(string _app, bool _enable)
        {
            RegistryKey rkApp_Local = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Default).OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run", true);
            if (_enable)      // Add startup
            {
                // An existing entry is left untouched, even if it points to a different path.
                if (rkApp_Local.GetValue(_app) == null)
                {
                    // Add startup, boot
                    rkApp_Local.SetValue(_app, Application.ExecutablePath);
                }
                rkApp_Local.Close();
            }
            else            // Remove startup
            {
                // throwOnMissing false makes removing an absent entry a no-op.
                rkApp_Local.DeleteValue(_app, false);
                rkApp_Local.Close();
            }
        }


        /// <summary>
        /// 등록된 프로그램 목록 가져오기
        /// 등록된 프로그램 목록을 읽어옴 32bit
        /// </summary>
        /// <returns>등록된 프로그램 리스트 박스에 담긴 데이터</returns>
        public static List<RegistryKey> GetProgramList32()
        {
            // Joins HKLM and HKCU Uninstall entries from the 32-bit view. Duplicates are removed
            // within each hive separately, so the same DisplayName can appear once from each hive.
            List<RegistryKey> lstReg = new List<RegistryKey>();

            RegistryKey _RegReadRun = null;

            _RegReadRun = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Uninstall");

            

            //프로그램 추가제거 목록(전체)
            List<RegistryKey> lstRegGroup = new List<RegistryKey>();

            _RegReadRun = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Uninstall");

            lstRegGroup = ReadReg_AddProgramList(_RegReadRun, true);

            if (null != lstRegGroup)
                lstReg.AddRange(lstRegGroup);

            // OpenSubKey gives null when HKCU has no Uninstall key. ReadReg_AddProgramList then
            // returns an empty list, so nothing is added.
            _RegReadRun = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Registry32).OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Uninstall");

            lstRegGroup = ReadReg_AddProgramList(_RegReadRun, true);

            if (null != lstRegGroup)
                lstReg.AddRange(lstRegGroup);



            return lstReg;
        }

        /// <summary>
        /// 등록된 프로그램 목록 가져오기
        /// 등록된 프로그램 목록을 읽어옴 64bit
        /// </summary>
        /// <returns>등록된 프로그램 리스트 박스에 담긴 데이터</returns>
        public static List<RegistryKey> GetProgramList64()
        {
            // Reads only HKLM Uninstall; HKCU is not included in this list.
            List<RegistryKey> lstReg = new List<RegistryKey>();

            RegistryKey _RegReadRun = null;

            _RegReadRun = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Uninstall");

            //프로그램 추가제거 목록(전체)
            List<RegistryKey> lstRegGroup = new List<RegistryKey>();

            // The 64-bit view reaches the native Uninstall key rather than its Wow6432Node copy.
            _RegReadRun = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64).OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Uninstall");

            lstRegGroup = ReadReg_AddProgramList(_RegReadRun, true);

            if (null != lstRegGroup)
                lstReg.AddRange(lstRegGroup);

            return lstReg;
        }

        /// <summary>
        /// 레지스트리 트리 데이타 읽기
        /// </summary>
        /// <returns></returns>
        public static List<RegistryKey> ReadReg_AddProgramList(RegistryKey _r, bool bWinUpdate)
        {
            //레지스트리 리스타 그룹키를 읽어옴
            List<string> subkeys = new List<string>();
            // Returns the open subkeys that pass every filter, in GetSubKeyNames order. It returns
            // an empty list when _r is null and null when _r has no subkeys.
            List<RegistryKey> lstRegKey = new List<RegistryKey>();


            // Keyed by DisplayName, so the first subkey with a given name wins. Example: if two
            // subkeys both show "Tool", only the first one enumerated is kept.
            Dictionary<string, ProgramRegistryInfo> Dic = new Dictionary<string, ProgramRegistryInfo>();
            RegistryKey regReadRun = _r;
            try
            {
                if (null != regReadRun)
                {
                    //전체 항목 읽어오기
                    subkeys.AddRange(regReadRun.GetSubKeyNames());


                    // Callers must allow for this null, as opposed to the empty list returned for
                    // a null key.
                    if (subkeys.Count <= 0)
                        return null;

                    RegistryKey sk = null;
                    String _dn = "";

                    foreach (string subKey in subkeys)
                    {
                        // Each entry is opened writable. If access is denied, or a subkey has
                        // vanished and sk is null, the exception reaches the outer catch. The scan
                        // then stops and the entries gathered so far are returned.
                        sk = regReadRun.OpenSubKey(subKey, true);

                        //표기명이 적혀있지 않으면 건너...
                        if (2 > sk.ValueCount)
                            continue;

                        //2019/11/06 ParentKeyName 을 갖는 레지스트리는 표기하지 않는다.
                        //상위 부모가 있는 경우 SetUp Parts라면 상위에 설치된 프로그램에 포함되어 있다. (여러겹 ParentKeyName이 형태라면 상위 프로그램을 권장)
                        if (null != sk.GetValue("ParentKeyName") || null != sk.GetValue("ParentDisplayName"))
                        {
                            continue;
                        }

                        // Entries with an empty or missing DisplayName are skipped, so every
                        // returned key has a name that can be shown.
                        _dn = System.Convert.ToString(sk.GetValue("DisplayName", ""));
                        if (string.IsNullOrEmpty(_dn))
                        {
                            continue;
                        }

                        //"SystemComponent" 값이 1이면 시스템 구성 요소이므로 목록에서 제외
                        if ("1" == System.Convert.ToString(sk.GetValue("SystemComponent", "")))
                        {
                            continue;
                        }

                        //해당 부분은 Dic에 추가 했는가 유무를 확인해서 버그 방지 위해
                        try
                        {
                            // The ContainsKey check keeps Add from throwing on a duplicate name.
                            if (Dic.ContainsKey(_dn) == false)
                            {
                                lstRegKey.Add(sk);
                                Dic.Add(_dn, new ProgramRegistryInfo(subKey));
                            }
                        }
                        catch
                        {
                        }

                    }
                }

            }
            catch (Exception ex)
            {
                // The failure is only traced; the method still returns the partial list.
                LanneViaUtils.TraceString("예외 발생: 레지스트리 읽기 ReadTo_PROGRAM_ADD_DEL:" + ex.Message);
            }


            return lstRegKey;
        }



        public static List<StartProgramInfo> GetStartListCurrentUser32()
        {
            // Lists each HKCU Run value in the 32-bit view whose data is non-empty, as a
            // RegCurrentUserRun entry. Any exception, including a denied writable open, leaves the
            // list as collected so far.
            List<StartProgramInfo> lstRet = new List<StartProgramInfo>();


            RegistryKey _ZReadRun = null;

            try
            {
                //시작 프로그램 동작정보 가져오기
                _ZReadRun = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Registry32).OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run", true);
                if (null != _ZReadRun)
                {
                    string _hkey = "";
                    string _hvalue = "";
                    StartProgramInfo sInfo;
                    string[] v = _ZReadRun.GetValueNames();

                    for (int i = 0; i < v.Length; i++)
                    {
                        _hkey = v[i];
                        // Example: a value named Tool with data "C:\Tool\t.exe /min" becomes one
                        // entry with that name and that command line.
                        _hvalue = System.Convert.ToString(_ZReadRun.GetValue(v[i], ""));
                        if (!string.IsNullOrEmpty(_hvalue))
                        {
                            // The location is the key's full path, for example
                            // HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Run.
                            sInfo = new StartProgramInfo(StartProgramType.RegCurrentUserRun, _hkey, _hvalue, _ZReadRun.ToString());
                            lstRet.Add(sInfo);
                        }
                    }
                    _ZReadRun.Close();
                }
            }
            catch (Exception)
            {
            }

            return lstRet;
        }

        /// <summary>
        /// Same as the 32-bit version but in the 64-bit view. It uses the same RegCurrentUserRun
        /// type, so the view cannot be told from the type.
        /// </summary>
        public static List<StartProgramInfo> GetStartListCurrentUser64()
        {
            List<StartProgramInfo> lstRet = new List<StartProgramInfo>();


            RegistryKey _ZReadRun = null;

            try
            {
                //시작 프로그램 동작정보 가져오기
                _ZReadRun = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Registry64).OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run", true);
                if (null != _ZReadRun)
                {
                    string _hkey = "";
                    string _hvalue = "";
                    StartProgramInfo sInfo;
                    string[] v = _ZReadRun.GetValueNames();

                    for (int i = 0; i < v.Length; i++)
                    {
                        _hkey = v[i];
                        _hvalue = System.Convert.ToString(_ZReadRun.GetValue(v[i], ""));
                        if (!string.IsNullOrEmpty(_hvalue))
                        {
                            sInfo = new StartProgramInfo(StartProgramType.RegCurrentUserRun, _hkey, _hvalue, _ZReadRun.ToString());
                            lstRet.Add(sInfo);
                        }
                    }
                    _ZReadRun.Close();
                }
            }
            catch (Exception)
            {
            }

            return lstRet;
        }

        /// <summary>
        /// Lists HKLM Run values from the 64-bit view as RegLocalMachineRun entries.
        /// </summary>
        public static List<StartProgramInfo> GetStartListLocalMachine64()
        {
            List<StartProgramInfo> lstRet = new List<StartProgramInfo>();

            RegistryKey _ZReadRun = null;

            try
            {
                //시작 프로그램 동작정보 가져오기
                _ZReadRun = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64).OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run", true);
                if (null != _ZReadRun)
                {
                    string _hkey = "";
                    string _hvalue = "";
                    StartProgramInfo sInfo;
                    string[] v = _ZReadRun.GetValueNames();

                    for (int i = 0; i < v.Length; i++)
                    {
                        _hkey = v[i];
                        _hvalue = Convert.ToString(_ZReadRun.GetValue(v[i], ""));
                        if (!string.IsNullOrEmpty(_hvalue))
                        {
                            // Uses a fixed short location string rather than the key's ToString,
                            // so the path reads "HKLM\..." instead of the long hive name.
                            sInfo = new StartProgramInfo(StartProgramType.RegLocalMachineRun, _hkey, _hvalue, "HKLM\\Software\\Microsoft\\Windows\\CurrentVersion\\Run");
                            lstRet.Add(sInfo);
                        }
                    }
                    _ZReadRun.Close();
                }
            }
            catch (Exception)
            {
            }

            return lstRet;
        }

        /// <summary>
        /// The 32-bit view of HKLM Run maps to the Wow6432Node key on 64-bit Windows, which is why
        /// the location string below names that path.
        /// </summary>
        public static List<StartProgramInfo> GetStartListLocalMachine32()
        {
            List<StartProgramInfo> lstRet = new List<StartProgramInfo>();

            try
            {
                RegistryKey _ZReadRun = null;
                _ZReadRun = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run", true);
                
                if (null != _ZReadRun)
                {
                    string _hkey = "";
                    string _hvalue = "";
                    string _hvalueO = "";
                    string[] v = _ZReadRun.GetValueNames();

                    for (int i = 0; i < v.Length; i++)
                    {
                        _hkey = v[i];
                        _hvalueO = Convert.ToString(_ZReadRun.GetValue(v[i], ""));
                        // NUL characters are trimmed from both ends before the emptiness test.
                        // Example: "C:\a.exe\0" becomes "C:\a.exe", and data made only of NULs is
                        // skipped.
                        _hvalue = _hvalueO.Trim(new char[] { '\x00' });
                        if (!string.IsNullOrEmpty(_hvalue))
                        {
                            string _lp = "";
                            // The type RegLocalMachineWowRun keeps these entries apart from the
                            // 64-bit HKLM entries.
                            _lp = "HKLM\\Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Run";
                            lstRet.Add(new StartProgramInfo(StartProgramType.RegLocalMachineWowRun, _hkey, _hvalue, _lp));
                        }
                    }
                    _ZReadRun.Close();
                }
            }
            catch (Exception)
            {
            }

            return lstRet;
        }

        /// <summary>
        /// 프로그램 경로에서 표시 이름 추출하기
        /// </summary>
        /// <param name="_path"></param>
        /// <returns></returns>
        public static string GetStartListDisplayName(string _path)
        {
            // Extracts a short program name from a Run command line. Input that starts with a
            // quote but has no closing one, input with a quote that isn't first, and null input
            // all give "".
            string _str = string.Empty;
            //프로그램 경로 예쁘게 짜르기
            try
            {
                // Any command beginning with javaws is shown as javaws.exe, whatever follows it.
                if (_path.StartsWith("javaws"))
                {
                    _str = "javaws.exe";
                }
                else if (_path.StartsWith("\""))
                {
                    // For "\"C:\a.exe\" -s", the second quote is at 9, so idx is 10 and
                    // Substring(1, 8) yields C:\a.exe. With no closing quote, idx is 0, and
                    // Substring throws and is caught.
                    int idx = _path.IndexOf("\"", 1) + 1;
                    _str = _path.Substring(1, idx - 2);
                }
                else if (_path.IndexOf("\"") == -1)
                {
                    // Example: "C:\Windows\system32\rundll32.exe shell32.dll,Control_RunDLL" is
                    // cut at the comma, and the rundll32 prefix is removed regardless of case,
                    // leaving "shell32.dll".
                    _str = _path.Split(',')[0];
                    _str = System.Text.RegularExpressions.Regex.Replace(_str, @"C:\\Windows\\system32\\rundll32.exe ", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                }
            }
            catch
            {
            }
            return _str;
        }


        /// <summary>
        /// CLSID 폴더 스캔
        /// </summary>
        /// <param name="strSubKey">{CLSID:}, {CLSID:}</param>
        /// <returns>{text:}</returns>
        public static string GetTitleByCLSID(string strSubKey, RegistryView _view)
        {
            // Reads the default value of HKCR\CLSID\strSubKey in the given view. It returns "" if
            // the class key is missing (k is null and the exception is caught) or has no default
            // value.
            string _DisplayName = "";

            try
            {
                RegistryKey k = RegistryKey.OpenBaseKey(RegistryHive.ClassesRoot, _view).OpenSubKey(@"CLSID\" + strSubKey);
                _DisplayName = Convert.ToString(k.GetValue("", ""));
            }
            catch
            {
            }

            return _DisplayName;
        }

        /// <summary>
        /// CLSID 폴더 스캔의 실행파일 가져오기
        /// </summary>
        /// <param name="strSubKey"></param>
        public static string GetFilePathByCLSID(string strSubKey, RegistryView _view)
        {
            // Reads the default value of the class's InprocServer32 subkey, which holds its
            // in-process server file path. A class with no in-process server gives "".
            string _DisplayName = "";

            try
            {
                RegistryKey k = RegistryKey.OpenBaseKey(RegistryHive.ClassesRoot, _view).OpenSubKey(@"CLSID\" + strSubKey + @"\InprocServer32");
                _DisplayName = Convert.ToString(k.GetValue("", ""));
            }
            catch
            {
            }

            return _DisplayName;
        }
    }
}
