using System.Configuration;
using System.Diagnostics;

namespace de.ZentaVia.DemoViewer.Properties
{
	internal sealed class Settings : ApplicationSettingsBase
	{
		private static Settings m_Value;
		private static object m_SyncObject = new object();

		public Settings()
		{
		}

		[DebuggerNonUserCode]
		public static Settings Value
		{
			get
			{
				if (m_Value == null)
				{
					lock (m_SyncObject)
					{
						if (m_Value == null)
						{
							m_Value = new Settings();
						}
					}
				}
				return m_Value;
			}
		}
	}
}
