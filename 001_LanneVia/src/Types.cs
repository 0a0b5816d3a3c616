using System;
using System.ServiceProcess;

namespace LanneVia
{
    public enum RECENT_TYPE
    {
        KNOWN
    }

    public enum StartProgramType
    {
        RegLocalMachineRun,
        RegLocalMachineWowRun,
        RegCurrentUserRun,
        RegStartReg,
        FolderStartup,
        FolderNoStartup,
        FolderCommonStartup
    }

    public enum eSizeDisplayType
    {
        Bytes,
        KBytes,
        MBytes,
        Best
    }

    /// <summary>
    /// IE 추가 기능 페이지의 종류. 그 페이지는 이 소스에 없다.
    /// </summary>
    public static class FrmIE_Ext
    {
        public enum EXT_TYPE
        {
        }
    }

    public class MyPublisher
    {
        public string Name;
        public string Title;
    }

    public class SetupOption
    {
    }

    public interface IWATServiceStatus
    {
        ServiceControllerStatus Status { get; set; }
    }

    public delegate void E_ServerConnected(EventArgs e);
    public delegate void E_ServerDisconnected(EventArgs e);
    public delegate void E_ServerDBReceived(byte _type, string _text);
    public delegate void E_ServerMyPublisherReceived(Version _ver, string _pub);

    public static class SELRALINEnvironment
    {
        /// <summary>
        /// 서버 주소. LanneVia.exe.config의 SERVER_ADDRESS, 없으면 이 컴퓨터.
        /// </summary>
        public static string SERVER_ADDRESS
        {
            get { return System.Configuration.ConfigurationManager.AppSettings["SERVER_ADDRESS"] ?? "127.0.0.1"; }
        }
    }
}
