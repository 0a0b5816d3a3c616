using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LanneVia
{
	/// <summary>
	/// 전역 변수를 사용하기 위해
	/// Singleton 패턴을 따르는 클래스를 만든다.
	/// Lazy Instantiation  
	/// 실체화가 되기 전까지는 변수가 생성되지 않는다
	/// 생성 시에는 lock으로 쓰레드를 동기화한다.
	/// </summary>
	public sealed class GLOBAL
	{
		/// <summary>
		/// Both paths are fixed from the startup folder when the singleton is first built.
		/// </summary>
		public readonly string DataPath = Application.StartupPath + @"\data";
		public readonly string BackupPath = Application.StartupPath + @"\backup";

		public bool IsNewVersionExist = false;
		public bool IsServerConnected = false;

		GLOBAL() { }

		/// <summary>
		/// volatile keeps the unlocked first null check from seeing a partly built instance.
		/// </summary>
		static volatile GLOBAL instance;
		static object syncRoot = new object();
		public static GLOBAL Instance
		{
			get
			{
				// Double-checked locking: the lock is taken only while no instance exists, and the
				// second check stops two threads that both passed the first from each creating
				// one.
				if (instance == null)
				{
					lock (syncRoot)
					{
						if (instance == null)
							instance = new GLOBAL();
					}
				}
				return instance;
			}
		}



	}
	/// <summary>
	/// Root settings object. It holds each page's column and sort state plus several program lists.
	/// </summary>
	public class ClsTotalSetup
	{
		public class FormInfo
		{
			public DateTime LastUpdatedDate;
			public bool HidePilsu = false;
			/// <summary>
			/// Index of the column a list is sorted by; 0 is the first column.
			/// </summary>
			public int byteSortColumnIndex = 0;
			public bool bSortASC = false;
			/// <summary>
			/// Column widths in column order. An empty list means none are saved.
			/// </summary>
			public List<int> CHWidth = new List<int>();
			public List<bool> ViewChecked = new List<bool>();
		}

		public class NotifyChanged
		{
			public bool IsUseNotifyChanged;
		}

		public SetupOption setup = new SetupOption();
		public List<string> MyProcesses = new List<string>();
		public List<string> AutoKillProcess = new List<string>();
		public List<string> AutoRun = new List<string>();
		public SetupMain main = new SetupMain();
		public NotifyChanged notify = new NotifyChanged();
		public List<MyPublisher> Publishers = new List<MyPublisher>();
		public string verMyPublisher = "";

		public List<CalroDex.SetupProgramOneList> programList = new List<CalroDex.SetupProgramOneList>();
		public List<CalroDex.SetupProgramOneList> startList = new List<CalroDex.SetupProgramOneList>();
		public List<CalroDex.SetupProgramOneList> folderList = new List<CalroDex.SetupProgramOneList>();
		public List<CalroDex.SetupProgramOneList> ie_ext = new List<CalroDex.SetupProgramOneList>();
		public List<CalroDex.SetupProgramOneList> programhistory32 = new List<CalroDex.SetupProgramOneList>();
		public List<CalroDex.SetupProgramOneList> programhistory64 = new List<CalroDex.SetupProgramOneList>();

		public List<CalroDex.SetupProgramOneList> phStartLM64 = new List<CalroDex.SetupProgramOneList>();
		public List<CalroDex.SetupProgramOneList> phStartCU64 = new List<CalroDex.SetupProgramOneList>();
		public List<CalroDex.SetupProgramOneList> phStartLM32OS64 = new List<CalroDex.SetupProgramOneList>();
		public List<CalroDex.SetupProgramOneList> phStartLM32 = new List<CalroDex.SetupProgramOneList>();
		public List<CalroDex.SetupProgramOneList> phStartCU32 = new List<CalroDex.SetupProgramOneList>();

		public FormInfo FrmProgramList = new FormInfo();
		public FormInfo FrmStartList = new FormInfo();
		public FormInfo FrmProcessList = new FormInfo();
		public FormInfo FrmServiceList = new FormInfo();
		public FormInfo FrmFolderList = new FormInfo();
		public FormInfo FrmShortcutList = new FormInfo();
		public FormInfo FrmProgramHistory = new FormInfo();
		public FormInfo FrmIE = new FormInfo();
		public FormInfo FrmIE_Ext = new FormInfo();
	}
}
