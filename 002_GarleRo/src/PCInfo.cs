/*
 * Reports facts about the local Windows machine as strings: an OS description built from
 * Environment.OSVersion, the OS install date read through WMI, and physical disk serial numbers
 * read from WMI's Win32_PhysicalMedia class. The class is static with no fields, so its members
 * share no state and can be called in any order. The install-date property turns failures into
 * text, while the serial-number properties have no try/catch, so WMI exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Management;
namespace GarleRo
{
    public static class PCInfo
    {
        #region WindowVersion
        /// <summary>
        /// Picks a name by platform first and then, for NT only, by major and minor version, and
        /// appends a 64bit or 32bit suffix on every path.
        /// </summary>
        public static string GetWindowVersion()
        {
            OperatingSystem os = Environment.OSVersion;
            Version vs = os.Version;
            PlatformID pid = os.Platform;
            string rtnStr = "";
            if (pid == PlatformID.Win32S)
            {
                rtnStr = "Windows 32";
            }
            else if (pid == PlatformID.Win32Windows)
            {
                rtnStr = "Win95, Win98, WinME";
            }
            else if (pid == PlatformID.WinCE)
            {
                rtnStr = "WinCE";
            }
            else if (pid == PlatformID.Win32NT)
            {
                if (5 == vs.Major)
                {
                    if (vs.Minor == 0)
                    {
                        rtnStr += "Windows 2000 ";
                    }
                    else if (1 == vs.Minor)
                    {
                        rtnStr += "Windows XP ";
                    }
                    else if (2 == vs.Minor)
                    {
                        rtnStr += "Windows 2003 ";
                    }
                    else
                    {
                        // Any major-5 minor above 2 gets this guessed label.
                        rtnStr += "Windows XP 64bit? ";
                    }
                }
                else if (6 == vs.Major)
                {
                    // Version 6 with a minor above 2 adds no name, so the text starts with the
                    // service pack.
                    if (vs.Minor == 0)
                    {
                        rtnStr += "Windows Vista ";
                    }
                    else if (1 == vs.Minor)
                    {
                        rtnStr += "Windows 7 ";
                    }
                    else if (2 == vs.Minor)
                    {
                        rtnStr += "Windows 8 ";
                    }
                }
                else
                {
                    // Major versions other than 5 and 6 get a fixed label followed by the
                    // bracketed major number.
                    rtnStr += "그 외 OS [" + vs.Major + "]";
                }
                // Only the NT branch adds service pack, build and revision, and each piece ends
                // with ", " before the bitness suffix is added.
                rtnStr = rtnStr + os.ServicePack + ", ";
                rtnStr = rtnStr + "Build: " + vs.Build + ", ";
                rtnStr = rtnStr + "Revision: " + vs.Revision + ", ";
            }
            else
            {
                rtnStr = "Unknown OS:" + pid;
            }
            return rtnStr + (Environment.Is64BitOperatingSystem ? ", 64bit" : ", 32bit");
        }
        public static string WindowsInstalledDate
        {
            get
            {
                //윈도우 설치 날짜
                try
                {
                    string installDate = string.Empty;
                    ManagementClass managementClass = new ManagementClass("Win32_OperatingSystem");
                    ManagementObjectCollection managementObjects = managementClass.GetInstances();
                    foreach (ManagementObject managementObject in managementObjects)
                    {
                        // Keeps only the first instance's InstallDate and ignores any later ones.
                        // A null value throws on ToString, which the catch turns into text.
                        if (installDate == string.Empty)
                            installDate = managementObject.Properties["InstallDate"].Value.ToString();
                    }
                    // The inserts go from the highest index down so each insert leaves the earlier
                    // positions unchanged. For a CIM datetime laid out as
                    // yyyyMMddHHmmss.ffffff+zzz, the result reads yyyy년 MM월 dd일 HH:mm:ss followed
                    // by three spaces and the rest. An empty string, as when no instance was
                    // found, throws here and is caught.
                    installDate = installDate.Insert(14, "   ").Insert(12, ":").Insert(10, ":")
                                             .Insert(8, "일  ").Insert(6, "월 ").Insert(4, "년 ");
                    return installDate;
                }
                catch(Exception ex)
                {
                    // Returns the prefix plus the exception message instead of throwing.
                    return "알수없음:" + ex.Message;
                }
            }

        }
        #endregion
        #region 하드디스크 시리얼
        //Win32_PhysicalMedia

        public static string 하드디스크_물리시리얼번호
        {
            get
            {
                StringBuilder sb = new StringBuilder();

                // Targets the cimv2 namespace on the local machine by name.
                ManagementScope scope = new ManagementScope(@"\\" + Environment.MachineName + @"\root\cimv2");

                SelectQuery query;
                ManagementObjectSearcher searcher;
                ManagementObjectCollection queryCollection;

                query = new SelectQuery("SELECT * FROM Win32_PhysicalMedia");
                searcher = new ManagementObjectSearcher(scope, query);
                queryCollection = searcher.Get();

                foreach (ManagementObject mo in queryCollection)
                {
                    foreach (PropertyData pd in mo.Properties)
                    {
                        // Walks every property but keeps only non-null SerialNumber values, so
                        // disks with no serial are skipped.
                        if (pd.Value != null)
                        {
                            if (pd.Name == "SerialNumber")
                            {

                                // The separator is added only between values, giving "A, B"; no
                                // disks yields an empty string.
                                if (sb.Length > 0)
                                    sb.Append(", ");
                                sb.Append(pd.Value.ToString());
                            }
                        }
                    }
                }
                return sb.ToString();
            }
        }
        /// <summary>
        /// Same query as the joined property, but it returns one entry per disk and trims leading
        /// and trailing spaces. The joined property does not trim. No disks yields an empty array.
        /// </summary>
        public static string[] 하드디스크_물리시리얼번호목록
        {
            get
            {
                List<String> HDDs = new List<string>();

                ManagementScope scope = new ManagementScope(@"\\" + Environment.MachineName + @"\root\cimv2");


                SelectQuery query;
                ManagementObjectSearcher searcher;
                ManagementObjectCollection queryCollection;

                query = new SelectQuery("SELECT * FROM Win32_PhysicalMedia");
                searcher = new ManagementObjectSearcher(scope, query);
                queryCollection = searcher.Get();

                foreach (ManagementObject mo in queryCollection)
                {
                    foreach (PropertyData pd in mo.Properties)
                    {
                        if (pd.Value != null)
                        {
                            if (pd.Name == "SerialNumber")
                            {
                                HDDs.Add(pd.Value.ToString().Trim(' '));
                            }
                        }
                    }
                }

                return HDDs.ToArray();
            }
        }
        #endregion
    }
}
