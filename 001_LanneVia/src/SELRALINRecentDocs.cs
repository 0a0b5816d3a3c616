using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace LanneVia
{
	public class SELRALINRecentDocs
	{
		List<SELRALINRecentDoc> m_recent = new List<SELRALINRecentDoc>();

		public SELRALINRecentDocs()
		{
		}

		public int Count
		{
			get { return m_recent.Count; }
		}

		/// <summary>
		/// Rebuilds the list from the shell Recent folder, then the HNC and Microsoft Office Recent
		/// folders. A missing Office folder is only traced. A failure on the first folder
		/// propagates.
		/// </summary>
		public void ReLoad()
		{
			m_recent.Clear();
			DirectoryInfo di = new DirectoryInfo(LanneViaUtils.RecentFolderPath);
			foreach (FileInfo fi in di.GetFiles())
			{
				string strFullName = fi.FullName;
				// Replace removes ".lnk" anywhere in the name, not just at the end.
				string strName = fi.Name.Replace(".lnk", "");
				m_recent.Add(new SELRALINRecentDoc(strName, fi.LastWriteTime.ToShortDateString() + " " + fi.LastWriteTime.ToShortTimeString(),
					strFullName, RECENT_TYPE.KNOWN));
			} 
			try
			{
				//HNC 최근문서 폴더 추가 경로(XP, Vista)
				string strPath = LanneViaUtils.ConvertRealPath("%APPDATA") + @"\Hnc\Office\Recent";
				di = new DirectoryInfo(strPath);
				foreach (FileInfo fi in di.GetFiles())
				{
					string strFullName = fi.FullName;
					string strName = fi.Name.Replace(".lnk", "");
					m_recent.Add(new SELRALINRecentDoc(strName, fi.LastWriteTime.ToShortDateString() + " " + fi.LastWriteTime.ToShortTimeString(),
						strFullName, RECENT_TYPE.KNOWN));
				}
			}
			catch(Exception ex)
			{
				LanneViaUtils.TraceString("HNC 최근 문서(폴더)는 없습니다." + ex.Message);
			}
			try
			{
				//MS 최근문서 폴더 추가 경로(XP, Vista)
				string strPath = LanneViaUtils.ConvertRealPath("%APPDATA") + @"\Microsoft\Office\Recent";
				di = new DirectoryInfo(strPath);
				foreach (FileInfo fi in di.GetFiles())
				{
					string strFullName = fi.FullName;
					string strName = fi.Name.Replace(".lnk", "");
					m_recent.Add(new SELRALINRecentDoc(strName, fi.LastWriteTime.ToShortDateString() + " " + fi.LastWriteTime.ToShortTimeString(),
						strFullName, RECENT_TYPE.KNOWN));
				}
			}
			catch (Exception ex)
			{
				LanneViaUtils.TraceString("Microsoft 최근 문서(폴더)는 없습니다."+ex.Message);
			}

		}

		/// <summary>
		/// ListViewItem[] 얻기/서브 아이템은 3개
		/// </summary>
		/// <returns></returns>
		public ListViewItem[] ToListViewItems()
		{
			List<ListViewItem> items = new List<ListViewItem>();
			ListViewItem lvi;
			foreach (SELRALINRecentDoc doc in m_recent)
			{
				lvi = new ListViewItem();
				lvi.SubItems[0].Text = doc.FileName;
				lvi.SubItems.Add(doc.sDate);
				lvi.SubItems.Add(doc.LinkName);
				items.Add(lvi);
			}
			return items.ToArray();
		}

		public void RemoveFile(string _file)
		{
			FileInfo fi = new FileInfo(_file);
			fi.Delete();
		}

		public void RefreshView()
		{
			ReLoad();
		}
		/// <summary>
		/// Deletes every link currently listed, ignoring failures per file, then reloads to show
		/// what remains.
		/// </summary>
		public void RemoveAll()
		{
			foreach (SELRALINRecentDoc doc in m_recent)
			{
				try
				{
					FileInfo fi = new FileInfo(doc.LinkName);
					fi.Delete();
				}
				catch { }
			}
			ReLoad();
		}
	}
}
