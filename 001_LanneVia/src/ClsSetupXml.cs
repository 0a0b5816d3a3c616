using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Drawing.Design;

namespace LanneVia
{
	public class ClsSetupXml
	{
		/// <summary>
		/// Property-grid editor that opens a save dialog for an .ini path. On cancel it returns the
		/// old value unchanged.
		/// </summary>
		public class FileLocationEditor : UITypeEditor
		{
			public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
			{
				return UITypeEditorEditStyle.Modal;
			}
			public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
			{
				using (SaveFileDialog sfd = new SaveFileDialog())
				{
					sfd.CheckFileExists = false;
					sfd.AddExtension = true;
					sfd.DefaultExt = "ini";
					sfd.Filter = "Ini Files (*.ini) |*.ini";
					if (sfd.ShowDialog() == DialogResult.OK)
					{
						return sfd.FileName;
					}
				}
				return value;
			}
		}

		public XmlDocument xmlDoc = new XmlDocument();
		public static string XML_PATH = Application.StartupPath + @"\lannevia_.xml";
		

		private XmlNode m_xmlFirstNode;

		public XmlNode XmlFirstNode
		{
			get { return m_xmlFirstNode; }
			set { m_xmlFirstNode = value; }
		}

		public XmlDocument XmlDoc
		{
			get { return xmlDoc; }
			set { xmlDoc = value; }
		}

		/// <summary>
		/// Loads the settings file, or creates it with an empty Configuration root. On any failure
		/// the file is left as it is and the document starts from an empty Configuration root.
		/// </summary>
		public void ReadXml()
		{
			try
			{
				if (File.Exists(XML_PATH))
				{
					// A null resolver stops Load from fetching external DTDs or entities.
					xmlDoc.XmlResolver = null;
					xmlDoc.Load(XML_PATH);
					XmlFirstNode = xmlDoc.DocumentElement;
				}
				else
				{
					XmlNode _ndRoot = xmlDoc.CreateElement("", "Configuration", "");
					xmlDoc.AppendChild(_ndRoot);
					xmlDoc.Save(XML_PATH);
				}
			}
			catch (Exception _ex)
			{
				LanneViaUtils.TraceString(_ex.Message + ": xml파일을 찾지 못할경우 default값이 들어있는 해쉬테이블을 리턴한다.");
				//ini파일에 해당하는 내용의 xml file이 없을 경우 
				xmlDoc = new XmlDocument();
				xmlDoc.AppendChild(xmlDoc.CreateElement("", "Configuration", ""));
			}
		}
		public ClsSetupXml()
		{
			ReadXml();
		}

		/// <summary>
		/// Saves on finalization. This runs on the finalizer thread at an unspecified time,
		/// possibly never.
		/// </summary>
		~ClsSetupXml()
		{
			WriteXml();
		}

		/// <summary>
		/// Returns 0 whether or not the save succeeded.
		/// </summary>
		public int WriteXml()
		{
			try
			{
				xmlDoc.Save(XML_PATH);
				return 0;
			}
			catch { return 0; }
		}
		/// <summary>
		/// Finds child _s under _node, or appends it if missing. Text is set only when _d is
		/// non-empty, so an empty _d never clears existing text.
		/// </summary>
		public XmlNode AddNode(XmlNode _node, string _s, string _d)
		{
			try
			{
				if (_node == null) return null;
				if (String.IsNullOrEmpty(_s)) return null;
				XmlNode _nd = _node.SelectSingleNode(_s);
				if (_nd == null)
				{
					_nd = xmlDoc.CreateNode("element", _s, "");
					_node.AppendChild(_nd);
				}
				if (!string.IsNullOrEmpty(_d)) _nd.InnerText = _d;
				return _nd;
			}
			catch { return null; }
		}
		/// <summary>
		/// Works on the document's root element (Configuration), after any XML declaration.
		/// </summary>
		public XmlNode AddNode(string _s)
		{
			try
			{
				if (XmlDoc == null) return null;
				if (String.IsNullOrEmpty(_s)) return null;
				XmlNode _nd = XmlDoc.DocumentElement;
				XmlNode _ret = _nd.SelectSingleNode(_s);
				if (_ret == null)
				{
					_ret = xmlDoc.CreateNode("element", _s, "");
					_nd.AppendChild(_ret);
				}
				return _ret;
			}
			catch { return null; }
		}





	}
}
