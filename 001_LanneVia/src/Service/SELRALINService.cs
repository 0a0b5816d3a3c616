/*
 * Reads every Windows service through a WMI query on Win32_Service into SELRALINService records.
 * It also converts start modes and states between enum values, WMI English text and Korean display
 * labels. GetSELRALINServices copies each property in its own try block, so a missing or
 * unparsable property only leaves that field at its default.
 */
using System;
using System.Collections.Generic;
using System.ServiceProcess;

namespace LanneVia.Service
{
    public class SELRALINService : IWATServiceStatus
    {
        public ServiceControllerStatus Status { get; set; }
        public ServiceStartMode StartMode;
        public bool CanStop { get; set; }
        public bool CanPause { get; set; }
        /// <summary>
        /// True only when the service is not Disabled and is currently Stopped. For example, a
        /// Manual service reported as Running gives false.
        /// </summary>
        public bool CanStart
        {
            get
            {
                if (this.StartMode == ServiceStartMode.Disabled)
                    return false;

                if (this.Status != ServiceControllerStatus.Stopped)
                    return false;

                return true;
            }
        }

        /// <summary>
        /// Copies only the three status fields; StartMode and the text fields keep whatever they
        /// held.
        /// </summary>
        public void SetServiceController(ServiceController sc)
        {
            this.Status = sc.Status;
            this.CanStop = sc.CanStop;
            this.CanPause = sc.CanPauseAndContinue;
        }

        public String DescByWindows = "";
        public String FilePath = "";
        public String DisplayName = "";
        public String ServiceName = "";
        public String ServiceLogon = "";
        public bool Delayed = false;
    }

    public static class SELRALINServiceUtils
    {
        public static List<SELRALINService> GetSELRALINServices()
        {
            List<SELRALINService> result = new List<SELRALINService>();

            try
            {
                System.Management.WqlObjectQuery objQuery = new System.Management.WqlObjectQuery("SELECT * FROM Win32_Service");
                System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(objQuery);

                // A record is added for every returned row, even when all of its property reads
                // fail.
                foreach (System.Management.ManagementObject item in searcher.Get())
                {
                    SELRALINService info = new SELRALINService();
                    try { info.DescByWindows = item["Description"].ToString(); }
                    catch { }
                    try { info.FilePath = item["PathName"].ToString(); }
                    catch { }
                    try { info.DescByWindows = item["Description"].ToString(); }
                    catch { }
                    try { info.DisplayName = item["DisplayName"].ToString(); }
                    catch { }
                    try { info.ServiceName = item["Name"].ToString(); }
                    catch { }
                    // A state other than Running, Stopped or empty makes the converter throw. The
                    // catch then leaves Status at its enum default, which is not Stopped, so
                    // CanStart reports false.
                    try { info.Status = ToServiceControllerStatus(item["State"].ToString()); }
                    catch { }
                    try { info.CanStop = Convert.ToBoolean(item["AcceptStop"].ToString()); }
                    catch { }
                    try { info.CanPause = Convert.ToBoolean(item["AcceptPause"].ToString()); }
                    catch { }
                    try { info.StartMode = StringToServiceStartMode(item["StartMode"].ToString()); }
                    catch { }
                    try { info.ServiceLogon = VerifyServiceType(item["StartName"].ToString()); }
                    catch { }

                    result.Add(info);
                }
            }
            catch
            {
                // Any failure of the query or its enumeration discards the rows gathered so far
                // and returns null, so callers must tell null apart from an empty list.
                return null;
            }

            return result;
        }

        /// <summary>
        /// Lowercases the account name and checks substrings in order. For example, "NT
        /// AUTHORITY\LocalService" becomes "Local Service", any other account comes back unchanged,
        /// and null throws.
        /// </summary>
        public static String VerifyServiceType(String _str)
        {
            if (_str.ToLower().IndexOf("localservice") >= 0)
                return "Local Service";

            else if (_str.ToLower().IndexOf("networkservice") >= 0)
                return "Network Service";

            else if (_str.ToLower().IndexOf("localsystem") >= 0)
                return "Local System";

            return _str;
        }

        /// <summary>
        /// Parses the labels that ServiceStartModeToString produces. "자동(지연된 시작)" contains both 지연
        /// and 자동, so it gives Automatic with _bDelay true. Only an exact "수동" gives Manual, and
        /// all other text, "사용 안 함" included, falls to Disabled.
        /// </summary>
        public static ServiceStartMode StringToServiceStartMode(String _str, out bool _bDelay)
        {
            _bDelay = _str.IndexOf("지연") >= 0;

            if (_str.IndexOf("자동") >= 0)
                return ServiceStartMode.Automatic;

            else if (_str == "수동")
                return ServiceStartMode.Manual;

            else
                return ServiceStartMode.Disabled;
        }

        /// <summary>
        /// "Auto" anywhere in the text gives Automatic, while Manual needs an exact match.
        /// Everything else, empty text included, becomes Disabled, and null throws.
        /// </summary>
        public static ServiceStartMode StringToServiceStartMode(String _str)
        {
            if (_str.IndexOf("Auto") >= 0)
                return ServiceStartMode.Automatic;

            else if (_str == "Manual")
                return ServiceStartMode.Manual;

            else
                return ServiceStartMode.Disabled;
        }

        public static String ServiceStartModeToString(ServiceStartMode m, bool bDelay = false)
        {
            if (m == ServiceStartMode.Automatic)
            {
                if (bDelay)
                    return "자동(지연된 시작)";

                else 
                    return "자동";
            }
            
            else if (m == ServiceStartMode.Manual)
                return "수동";

            else if (m == ServiceStartMode.Disabled)
                return "사용 안 함";

            return "";
        }

        /// <summary>
        /// Maps the codes "2", "3" and "4" to the labels the enum overload gives Automatic, Manual
        /// and Disabled; any other code gives an empty string.
        /// </summary>
        public static String ServiceStartModeToString(String m, bool bDelay)
        {
            if (m == "2")
            {
                if (bDelay)
                    return "자동(지연된 시작)";

                else
                    return "자동";
            }

            else if (m == "3")
                return "수동";

            else if (m == "4")
                return "사용 안 함";

            return "";
        }

        /// <summary>
        /// Only Running and Stopped get labels; every other state shows "---".
        /// </summary>
        internal static string ServiceToString(ServiceControllerStatus m)
        {
            if (m == ServiceControllerStatus.Running)
                return "시작됨";
            
            else if (m == ServiceControllerStatus.Stopped)
                return "중지됨";

            return "---";
        }

        /// <summary>
        /// Empty text counts as Stopped, and any other unlisted state throws ApplicationException.
        /// </summary>
        internal static ServiceControllerStatus ToServiceControllerStatus(string m)
        {
            if (m == "Running")
                return ServiceControllerStatus.Running;

            else if (m == "Stopped")
                return ServiceControllerStatus.Stopped;

            else if (m == "")
                return ServiceControllerStatus.Stopped;

            else
            {
                throw new ApplicationException("알수 없는 ServiceControllerStatus 입니다.");
            }
        }

    }
}
