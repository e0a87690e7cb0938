using System.Configuration;
using System.Diagnostics;
using System.Threading;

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
					Monitor.Enter(m_SyncObject);
					try
					{
						if (m_Value == null)
						{
							m_Value = new Settings();
						}
					}
					finally
					{
						Monitor.Exit(m_SyncObject);
					}
				}
				return m_Value;
			}
		}
	}
}
