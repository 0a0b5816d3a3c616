namespace LanneVia.Forms
{
	/// <summary>
	/// Form 총괄 클래스.
	/// </summary>
	public class FormFactory : Subject
	{
		/// <summary>
		/// 각각의 폼들의 정보를 가지고 있는 Dictionary.
		/// 폼을 추가할 때, 여기에 PageName으로 넣어준다. Property이기는 하나
		/// Getter, Setter는 지양할 것.
		/// </summary>
		public System.Collections.Generic.Dictionary<PageName, IFormInfo> FormsInfo
		{
			get { return m_FormInfos; }
			set { m_FormInfos = value; }
		}
		private System.Collections.Generic.Dictionary<PageName, IFormInfo> m_FormInfos;

		/// <summary>
		/// 현재 활성화되어있는 Form의 PageName
		/// 기본적으로 시작시에 PageName.None이다.
		/// </summary>
		public PageName NowPage = PageName.None;

		public FormFactory()
		{
			m_FormInfos = new System.Collections.Generic.Dictionary<PageName, IFormInfo>();
		}

		public void AddObserver(PageName pn, IFormInfo page)
		{
			// Dictionary.Add throws on a duplicate PageName, so each page can register only once.
			m_FormInfos.Add(pn, page);
		}

		/// <summary>
		/// Only pages registered with AddObserver get Unselect/Select calls. If either the current
		/// or the next page is missing, no callbacks run, yet NowPage still moves to _next and
		/// false is returned.
		/// </summary>
		public bool NotifyObservers(PageName _before, PageName _next)
		{
			if (m_FormInfos.ContainsKey(NowPage) && m_FormInfos.ContainsKey(_next))
			{
				m_FormInfos[NowPage].UnSelectPage(NowPage);
				m_FormInfos[_next].SelectPage(_next);
				NowPage = _next;
				return true;
			}
			else
			{
				NowPage = _next;
				return false;
			}
		}

		/// <summary>
		/// An unregistered PageName returns null here instead of throwing KeyNotFoundException.
		/// </summary>
		public IFormInfo this[PageName index]
		{
			get
			{
				try
				{
					return m_FormInfos[index];
				}
				catch { return null; }
			}
		}

		/// <summary>
		/// Returns null while NowPage is PageName.None or any page that was never added.
		/// </summary>
		public IFormInfo NowForm
		{
			get
			{
				try
				{
					return m_FormInfos[NowPage];
				}
				catch { return null; }
			}
		}
	}
}
