/*
 * Collects machine facts as string properties whose Category and Description attributes group and
 * describe them for component-model property browsers. Most getters query the OS, environment or
 * WMI afresh on each read. The registered organization and owner are read once from HKLM Windows
 * NT\CurrentVersion and cached in fields. Their setters write the new value back to that key and
 * update the cache.
 */
using System;
using System.Text;
using Microsoft.Win32;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using GarleRo;

namespace LanneVia
{
    class WASystemInfo
    {        
        [Category("소프트웨어")]
        public string 운영체제
        {
            get
            {
                return PCInfo.GetWindowVersion();
            }            
        }

        [Category("소프트웨어")]
        public string 윈도우폴더
        {
            get
            {
                // Returns null if the windir variable is not set.
                return Environment.GetEnvironmentVariable("windir");
            }
        }

        
        [Category("소프트웨어")]
        public string 윈도우설치일
        {
            get
            {
                return LanneViaUtils.WindowsInstalledDate;
            }
        }

        [Category("하드웨어")]
        public string 하드디스크_물리시리얼번호
        {
            get
            {
                // Runs a new WMI query against the local root\cimv2 namespace on every get. Each
                // non-null SerialNumber is appended. Example: two drives with serials A1 and B2
                // give "A1, B2". There is no try/catch here, so a WMI failure reaches the reader
                // of the property.
                System.Text.StringBuilder strSB = new StringBuilder();
                System.Management.ManagementScope msScope = new System.Management.ManagementScope(@"\\" + Environment.MachineName + @"\root\cimv2");
                System.Management.SelectQuery oQuery = new System.Management.SelectQuery("SELECT * FROM Win32_PhysicalMedia");
                System.Management.ManagementObjectSearcher oSearcher = new System.Management.ManagementObjectSearcher(msScope, oQuery);

                foreach (System.Management.ManagementObject mo in oSearcher.Get())
                {
                    foreach (System.Management.PropertyData po in mo.Properties)
                    {
                        if (po.Value != null)
                        {
                            if (po.Name == "SerialNumber")
                            {
                                // The separator goes in once any serial is already appended.
                                if (strSB.Length > 0) strSB.Append(", ");
                                strSB.Append(po.Value.ToString());
                            }
                        }
                    }
                }

                return strSB.ToString();
            }
        }

        /// <summary>
        /// string.Empty means "not read yet", so an organization that really is empty is read again
        /// from the registry on every get.
        /// </summary>
        string m_RegCompanyName = string.Empty;

        [Category("윈도우 속성 (변경가능)"), Description("윈도우 설치시에 등록된 업체명")]
        public string 윈도우등록업체명
        {
            get
            {
                try
                {
                    if (m_RegCompanyName == string.Empty)
                    {
                        // Opened for reading only, so it needs no admin rights.
                        RegistryKey reg = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Windows NT\CurrentVersion");
                        if (null != reg)
                        {
                            m_RegCompanyName = Convert.ToString(reg.GetValue("RegisteredOrganization"));
                            reg.Close();
                        }
                        else
                        {
                            m_RegCompanyName = "";
                        }
                    }
                    return m_RegCompanyName;
                }
                catch (Exception ex)
                {
                    // On failure the exception message is returned as the property value instead
                    // of being thrown.
                    return ex.Message;
                }            
               
            }
            set
            {
                try
                {
                    // Writes only when the value differs from the cache. Writing HKLM needs
                    // administrator rights. If opening or writing throws, the catch leaves the
                    // cache unchanged. If the key is missing, the cache is still updated even
                    // though nothing was written.
                    if (m_RegCompanyName != value)
                    {
                        RegistryKey reg = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Windows NT\CurrentVersion", RegistryKeyPermissionCheck.ReadWriteSubTree);
                        if (null != reg)
                        {
                            reg.SetValue("RegisteredOrganization", value);
                            reg.Close();
                        }

                        m_RegCompanyName = value;
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Cache for RegisteredOwner. It follows the same empty-means-unread rule as
        /// m_RegCompanyName.
        /// </summary>
        string m_RegUserName = string.Empty;
        [Category("윈도우 속성 (변경가능)"), Description("윈도우 설치시에 등록자한 사용자명")]
        public string 윈도우등록사용자명
        {
            get
            {
                try
                {
                    if (m_RegUserName == string.Empty)
                    {
                        // Opened for reading only, so it needs no admin rights.
                        RegistryKey reg = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Windows NT\CurrentVersion");
                        if (null != reg)
                        {
                            m_RegUserName = Convert.ToString(reg.GetValue("RegisteredOwner"));
                            reg.Close();
                        }
                        else
                        {
                            m_RegUserName = "";
                        }
                    }
                    return m_RegUserName;
                }
                catch (Exception ex)
                {
                    return ex.Message;
                }
            }
            set
            {
                try
                {
                    // Mirrors the organization setter: the write goes to RegisteredOwner and the
                    // cache changes only if no exception occurs.
                    if (m_RegUserName != value)
                    {
                        RegistryKey reg = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Windows NT\CurrentVersion", RegistryKeyPermissionCheck.ReadWriteSubTree);
                        if (null != reg)
                        {
                            reg.SetValue("RegisteredOwner", value);
                            reg.Close();
                        }

                        m_RegUserName = value;
                    }
                }
                catch { }
            }
        }

        
        [Category("소프트웨어")]
        public string 컴퓨터명
        {
            get { return Environment.MachineName; }
        }
        
        [Category("소프트웨어")]
        public string 사용자명
        {
            get { return Environment.UserName; }
        }
    }
}
