using System.CodeDom.Compiler;
using System.Configuration;
using System.Runtime.CompilerServices;

namespace EvtaBex.Properties
{
	[GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
	internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
	{
		private static global::EvtaBex.Properties.Settings defaultInstance = (global::EvtaBex.Properties.Settings)global::System.Configuration.ApplicationSettingsBase.Synchronized(new global::EvtaBex.Properties.Settings());

		public Settings()
		{
		}

		public static global::EvtaBex.Properties.Settings Default
		{
			get
			{
				return global::EvtaBex.Properties.Settings.defaultInstance;
			}
		}
	}
}
