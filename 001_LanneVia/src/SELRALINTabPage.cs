using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace LanneVia
{
	/// <summary>
	/// Tab page that carries the title, help link and description text shown for a page.
	/// </summary>
	public class SELRALINTabPage : System.Windows.Forms.TabPage
	{
		private string m_strTitle = "";
		private string m_strHelpURL = "";
		private string m_strDescription = "";

		public SELRALINTabPage()
		{

		}
		public string Title
		{
			get { return m_strTitle; }
			set { m_strTitle = value; }
		}
		public string HelpURL
		{
			get { return m_strHelpURL; }
			set { m_strHelpURL = value; }
		}
		/// <summary>
		/// Lets the designer edit Description as multi-line text.
		/// </summary>
		[Editor(typeof(MultilineStringEditor), typeof(UITypeEditor))]
		[DefaultValue("")]
		public string Description
		{
			get { return m_strDescription; }
			set { m_strDescription = value; }
		}

	}
}
