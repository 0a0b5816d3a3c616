using System;

namespace LanneVia
{
    /// <summary>
    /// 시작프로그램 실행항목 정보
    /// </summary>
    public class StartProgramInfo
    {
        // 종류
        public StartProgramType m_type;
        // 프로그램 명
        public string m_strKeyName;
        // 실행 명령
        public string m_strCmd;
        // 위치 (레지스트리, 폴더)
        public string m_strLocation;

        /// <summary>
        /// 목록에 표시될 이름
        /// Window7 이상은 제품명
        /// Winodws XP 는 파일명
        /// </summary>
        public string Title
        {
            get
            {
                try
                {
                    if (LanneViaUtils.IsWindowsXP())
                    {
                        switch (m_type)
                        {
                            case StartProgramType.RegLocalMachineRun:
                            case StartProgramType.RegLocalMachineWowRun:
                            case StartProgramType.RegCurrentUserRun:
                            case StartProgramType.RegStartReg:
                                // Run-key commands can be quoted paths, so the quotes are trimmed
                                // before the file name is taken.
                                return System.IO.Path.GetFileNameWithoutExtension(EXEPath.Trim(new char[] { '"' }));
                            case StartProgramType.FolderStartup:
                            case StartProgramType.FolderNoStartup:
                            case StartProgramType.FolderCommonStartup:
                                // Startup-folder entries are named after the shortcut or file
                                // itself, not the command it runs.
                                return System.IO.Path.GetFileNameWithoutExtension(m_strLocation);
                            default:
                                string rslt = m_strKeyName;
                                // The search is case-insensitive because the command is lowered,
                                // but the cut is made on the original string, so the returned name
                                // keeps its case.
                                int cmdIdx = m_strCmd.ToLower().IndexOf(".exe");
                                // 실행명령안에 .exe 가 있는 경우 .exe 이하는 버린다.
                                if (cmdIdx > 0)
                                {
                                    // Keeps everything up to and including ".exe", e.g.
                                    // "C:\a\b.exe -min" becomes "C:\a\b.exe" and then "b.exe". A
                                    // match at index 0 is ignored and the key name is used
                                    // instead.
                                    rslt = m_strCmd.Substring(0, cmdIdx + ".exe".Length);
                                }
                                return System.IO.Path.GetFileName(rslt);
                        }
                    }
                    else
                    {
                        // On Windows 7 and later the product name from the file's version resource
                        // is shown, falling back to the key name when it is empty or the file is gone.
                        if (!System.IO.File.Exists(EXEPath)) return m_strKeyName;
                        System.Diagnostics.FileVersionInfo d = System.Diagnostics.FileVersionInfo.GetVersionInfo(EXEPath);
                        if (string.IsNullOrEmpty(d.ProductName)) return m_strKeyName;                        
                            return d.ProductName;
                    }
                }
                catch
                {
                    // Any failure, such as a missing file or a null command, gives an empty title
                    // instead of throwing into the list code.
                    return "";
                }
            }
        }

        /// <summary>
        /// 고유식별이 되는 이름
        /// 리스트에서 중복여부 판단에 사용
        ///     Windows XP 까지는 고유식별명이 다르고, 표시되는 이름이 같을 수 있다.
        ///         (같은 경로 키 값이 두 번 표시됨)
        ///     기존에는 리스트에 표시되는 이름으로 중복여부를 판단하여 중복이 제거된 것으로 보임
        ///     이를 수정함.
        /// </summary>
        public string UniqueName
        {
            get
            {
                try
                {
                    switch (m_type)
                    {
                        case StartProgramType.RegLocalMachineRun:
                        case StartProgramType.RegLocalMachineWowRun:
                        case StartProgramType.RegCurrentUserRun:
                        case StartProgramType.RegStartReg:
                            // Every type currently builds the same location-plus-key string. Two
                            // entries count as duplicates only when both location and key name
                            // match.
                            return m_strLocation + @"\" + m_strKeyName;
                        case StartProgramType.FolderStartup:
                        case StartProgramType.FolderNoStartup:
                        case StartProgramType.FolderCommonStartup:
                            // 폴더 내 목록인 경우 파일과 폴더명을 붙여 최대한 고유한 이름으로 구성
                            return m_strLocation + @"\" + m_strKeyName;
                        default:
                            return m_strLocation + @"\" + m_strKeyName;
                    }
                }
                catch
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 실제 실행되는 실행 파일 경로
        /// 실행 명령에서 파라미터를 제외한 실제 경로 표시 
        /// </summary>
        public string EXEPath
        {
            get
            {
                try
                {
                    // Parameters are stripped from the command here, and a failure gives an empty
                    // path, which Title and Icon then have to cope with.
                    return SELRALINRegUtil.GetStartListDisplayName(m_strCmd);
                }
                catch
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 실행 파일의 아이콘 을 구함
        /// </summary>
        public System.Drawing.Icon Icon
        {
            get
            {
                try
                {
                    // 경로 길이가 5보다 큰 경우 (c:\a.exe -> 9 Byte)
                    if (EXEPath.Length > 5)
                    {
                        // Short or empty paths are skipped before this call, so an entry without a
                        // usable path shows no icon instead of throwing.
                        return System.Drawing.Icon.ExtractAssociatedIcon(EXEPath);
                    }                       
                    return null;
                }
                catch
                {
                    return null;
                }
            }            
        }

        // 날짜 삽입시 정렬 문제가 있어 보류
        public System.DateTime m_datetime = new DateTime();

        public StartProgramInfo(StartProgramType _type, string _keyname, string _cmd, string _loc)
        {            
            m_type = _type;
            m_strKeyName = _keyname;
            m_strCmd = _cmd;
            // Registry roots are shortened so stored and displayed locations use the HKLM/HKCU
            // form. A null location throws here.
            m_strLocation = _loc.Replace("HKEY_LOCAL_MACHINE", "HKLM")
                                .Replace("HKEY_CURRENT_USER", "HKCU");
        }
    }
}
