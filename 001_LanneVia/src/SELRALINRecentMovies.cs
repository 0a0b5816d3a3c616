using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using IWshRuntimeLibrary;
using Microsoft.Win32;

namespace LanneVia
{
	/// <summary>
	/// One media-history entry. KeyName selects how RemoveMe erases it: RECENT, G, JUMPLIST, or
	/// otherwise a Media Player RecentFileList value name.
	/// </summary>
	public class SELRALINRecentMovie
	{
		private string m_strLinkPath = "";

		public string LinkPath
		{
			get { return m_strLinkPath; }
			set { m_strLinkPath = value; }
		}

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

		public SELRALINRecentMovie(string _key, string _name)
		{
			KeyName = _key;
			m_strName = _name;
		}

		public SELRALINRecentMovie(string _key, string _name, string _link)
		{
			KeyName = _key;
			m_strName = _name;
			LinkPath = _link;
		}

		/// <summary>
		/// Returns "" when FullName is not a valid path.
		/// </summary>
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

		/// <summary>
		/// 흔적을 지우되 RECENT의 경우 파일에 접근해 그 파일을 제거한다.
		/// </summary>
		public void RemoveMe()
		{
			switch (KeyName)
			{
				case "RECENT":
					try
					{
						string strLink = LinkPath;
						LanneViaUtils.TraceString(strLink);
						File.Delete(strLink);
					}
					catch
					{
					}
					break;
				// The same registry value is blanked twice, through two routes. This clears the
				// recent-folder setting and does not delete the files themselves.
				case "G":
					try
					{
            SELRALINRegUtil.SetValue("HKCU", @"Software\GRETECH\GomPlayer\OPTION", "sRecentFolder", "");
					}
					catch { }
					RegistryKey gomKey = Registry.CurrentUser.OpenSubKey(@"Software\GRETECH\GomPlayer\OPTION", true);
					try
					{
						gomKey.SetValue("sRecentFolder", "");
						gomKey.Close();
					}
					catch { }
					break;
				case "JUMPLIST":
					try
					{
						string sPath = Environment.GetEnvironmentVariable("APPDATA") +
							@"\Microsoft\Windows\Recent\AutomaticDestinations\74d7f43c1561fc1e.automaticDestinations-ms";
						if (File.Exists(sPath))
						{
							File.Delete(sPath);
						}
					}
					catch { }
					break;
				default:
					// Any other key is taken as a value name in Media Player's RecentFileList.
					try
					{
						RegistryKey rk =
						Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\MediaPlayer\\Player\\RecentFileList",
						RegistryKeyPermissionCheck.ReadWriteSubTree);
						// A missing list returns early. The catch swallows a missing value or
						// denied access.
						if (null == rk) return;
						rk.DeleteValue(KeyName);
						rk.Close();
					}
					catch { }
					break;
			}
		}
	}

	public class SELRALINRecentMovies
	{
		private bool bAutoClearGomPlayerHistory;
		public bool BAutoClearGomPlayerHistory
		{
			get { return bAutoClearGomPlayerHistory; }
			set
			{
				if (bAutoClearGomPlayerHistory != value)
					bAutoClearGomPlayerHistory = value;
			}
		}

		List<SELRALINRecentMovie> m_recentMovie = new List<SELRALINRecentMovie>();

		public SELRALINRecentMovies()
		{
		}

		public int Count
		{
			get { return m_recentMovie.Count; }
		}

		/// <summary>
		/// 다시금 기록을 얻어온다.
		/// </summary>
		public void ReLoad()
		{
			m_recentMovie.Clear();
			try
			{
				RegistryKey rk =
					Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\MediaPlayer\\Player\\RecentFileList");
				if (null != rk)
				{
					foreach (string key in rk.GetValueNames())
					{
						m_recentMovie.Add(new SELRALINRecentMovie(key, Convert.ToString(rk.GetValue(key))));
					}
					rk.Close();
				}
			}
			catch { }

			try
			{
				string sPath = Convert.ToString(LanneViaUtils.GetRegValue("HKCU", @"Software\GRETECH\GomPlayer\OPTION", "sRecentFolder"));
				if (!string.IsNullOrEmpty(sPath))
				{
					if (Directory.Exists(sPath))
					{
						LanneViaUtils.TraceString("그라텍 폴더 존재:" + sPath);
						string[] sFiles = Directory.GetFiles(sPath);
						foreach (string s in sFiles)
						{
							if (LanneViaUtils.IsMovieFiles(Path.GetExtension(s).ToLower()))
							{
								m_recentMovie.Add(new SELRALINRecentMovie("G", s));
							}
						}
					}
				}
			}
			catch { }

			try
			{
				DirectoryInfo di = new DirectoryInfo(LanneViaUtils.RecentFolderPath);
				foreach (FileInfo fi in di.GetFiles())
				{
					string strLinkName = "";
					string strName = fi.Name;
					try
					{
						// A shortcut that cannot be read yields "" and so never counts as a movie.
						WshShellClass shell = new WshShellClass();
						IWshRuntimeLibrary.IWshShortcut lnk =
							(IWshRuntimeLibrary.IWshShortcut)(shell.CreateShortcut(
							LanneViaUtils.RecentFolderPath + "\\" + strName));
						strLinkName = lnk.TargetPath;
					}
					catch
					{
						strLinkName = "";
					}
					if (LanneViaUtils.IsMovieFiles(Path.GetExtension(strLinkName).ToLower()))
					{
						m_recentMovie.Add(new SELRALINRecentMovie("RECENT", strLinkName, LanneViaUtils.RecentFolderPath + "\\" + strName));
					}
				}
			}
			catch
			{
			}
			//점프 리스트
			try
			{
				string sPath = Environment.GetEnvironmentVariable("APPDATA") +
					@"\Microsoft\Windows\Recent\AutomaticDestinations\74d7f43c1561fc1e.automaticDestinations-ms";
				if (File.Exists(sPath))
				{
					// Here FullName is a label and LinkPath a description, so FolderName gives
					// only a best-effort value.
					m_recentMovie.Add(new SELRALINRecentMovie("JUMPLIST", "Windows Media Player 동영상 흔적", "Windows Media Player의 흔적"));
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Reloads before filling, so the index in the fourth column matches m_recentMovie for
		/// RemoveAt.
		/// </summary>
		public void ToListViewItems(ListView _lv)
		{
			ReLoad();
			_lv.Items.Clear();
			int i = 0;
			foreach (SELRALINRecentMovie movie in m_recentMovie)
			{
				ListViewItem item = new ListViewItem("a");
				item.SubItems[0].Text = movie.FullName;
				item.SubItems.Add(movie.FolderName);
				item.SubItems.Add(movie.KeyName);
				item.SubItems.Add(i.ToString());
				_lv.Items.Add(item);
				i++;
			}
		}

		public void RemoveAll()
		{
			foreach (SELRALINRecentMovie movie in m_recentMovie)
			{
				try
				{
					movie.RemoveMe();
				}
				catch { }
			}
			ReLoad();
		}

		/// <summary>
		/// The index must come from the most recent ToListViewItems. Out of range is ignored, and
		/// the list reloads either way.
		/// </summary>
		public void RemoveAt(int _index)
		{
			try
			{
				m_recentMovie[_index].RemoveMe();
			}
			catch { }
			ReLoad();
		}
	}
}
