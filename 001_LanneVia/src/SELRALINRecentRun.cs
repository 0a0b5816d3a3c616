using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace LanneVia
{
	public class SELRALINRecentRun
	{
		private string m_strKeyName = "";

		public string KeyName
		{
			get { return m_strKeyName; }
			set { m_strKeyName = value; }
		}

		private string m_strName = "";

		public string FullName
		{
			get { return m_strName; }
			set { m_strName = value; }
		}

		public SELRALINRecentRun(string _key, string _name)
		{
			KeyName = _key;
			FullName = _name;
		}

		public string FolderName
		{
			get
			{
				try
				{
					return Path.GetDirectoryName(FullName);
				}
				catch { return ""; }
			}
		}
	}

	/// <summary>
	/// Entries from the Run dialog history in RunMRU.
	/// </summary>
	public class SELRALINRecentRuns
	{
		List<SELRALINRecentRun> m_recentRun = new List<SELRALINRecentRun>();

		public SELRALINRecentRuns()
		{
		}

		public int Count
		{
			get { return m_recentRun.Count; }
		}

		public void ReLoad()
		{
			m_recentRun.Clear();
			try
			{
				RegistryKey rk =
					Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Explorer" +
					"\\RunMRU");
				// If RunMRU does not exist, the list stays empty.
				if (null == rk) return;
				foreach (string key in rk.GetValueNames())
				{
					// MRUList stores the order, not a command, so it is skipped. The trailing "\1"
					// is stripped, e.g. "cmd\1" becomes "cmd".
					if ("MRUList" != key)
						m_recentRun.Add(new SELRALINRecentRun(key, Convert.ToString(rk.GetValue(key)).Replace("\\1", "")));
				}
				rk.Close();
			}
			catch { }
		}

		public void ToListViewItems(ListView _lv)
		{
			_lv.Items.Clear();
			foreach (SELRALINRecentRun run in m_recentRun)
			{
				ListViewItem item = new ListViewItem("a");
				item.SubItems[0].Text = run.FullName;
				item.SubItems.Add(run.KeyName);
				_lv.Items.Add(item);
			}
		}
		/// <summary>
		/// 기록 모두 지우기
		/// </summary>
		public void RemoveAll()
		{
			try
			{
				string[] keys;
				RegistryKey rk =
				Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Explorer" +
				"\\RunMRU",
				RegistryKeyPermissionCheck.ReadWriteSubTree);
				if (null == rk) return;
				keys = rk.GetValueNames();
				foreach (string key in keys)
				{
					// Keeping MRUList leaves the order value behind, even though it now points at
					// deleted entries.
					if ("MRUList" != key)
						rk.DeleteValue(key);
				}
				rk.Close();
			}
			catch { }
			ReLoad();
		}

		/// <summary>
		/// 하나의 파일만 지운다.
		/// </summary>
		/// <param name="_file"></param>
		public void RemoveFile(string _file)
		{
			try
			{
				//RegistryKeyPermissionCheck.ReadWriteSubTree로 쓰기 권한을 얻어 레지스트리에 접근한다.
				RegistryKey rk =
				Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Explorer" +
				"\\RunMRU",
				RegistryKeyPermissionCheck.ReadWriteSubTree);
				if (null == rk) return;
				rk.DeleteValue(_file);
				rk.Close();
			}
			catch { }
			ReLoad();
		}
	}
}
