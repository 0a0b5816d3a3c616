using System.Windows.Forms;
using Microsoft.Win32;

namespace LanneVia.define
{
    public class ProgramRegistryInfo
    {
        public RegistryHive Hive;
        public RegistryView RegView;
        public string KeyName;
        public string Publisher;        

        /// <summary>
        /// Hive and RegView keep their zero defaults, and Publisher stays null.
        /// </summary>
        public ProgramRegistryInfo(string _k)
        {
            KeyName = _k;
        }

        public ProgramRegistryInfo(RegistryHive _h, string _k, string _p)
        {
            Hive = _h;
            KeyName = _k;
            Publisher = _p;
        }
    }
}
