using System.Reflection;
using System.Windows.Forms;

namespace de.ZentaVia.DemoViewer
{
	/// <summary>
	/// Startet den Viewer für die Beispiele einer Assembly
	/// </summary>
	public class Viewer
	{
		/// <summary>
		/// Defaults to this assembly, so the form started through Main lists samples in the viewer
		/// itself.
		/// </summary>
		public static Assembly Assembly = Assembly.GetExecutingAssembly();

		public Viewer()
		{
		}

		public Viewer(Assembly Assembly)
		{
			// Must be set before the form loads, because loading scans this assembly. Run blocks
			// until the window closes.
			Viewer.Assembly = Assembly;
			Application.Run(new FrmMain());
		}
	}
}
