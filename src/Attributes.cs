using System;

namespace de.ZentaVia.DemoViewer
{
	/// <summary>
	/// Kennzeichnet eine Klasse als Beispielklasse
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
	public class DemoAttribute : Attribute
	{
		/// <summary>
		/// Set by [Demo(true)] or [Demo(AutoRun = true)]; the loader never checks it, so it has no
		/// effect on which samples run.
		/// </summary>
		public bool AutoRun = false;

		public DemoAttribute()
		{
		}

		/// <summary>
		/// Lets a sample class be marked as [Demo(true)] without naming the field.
		/// </summary>
		public DemoAttribute(bool AutoRun)
		{
			this.AutoRun = AutoRun;
		}
	}

	/// <summary>
	/// Methode wird beim Laden der Beispiele sofort ausgeführt
	/// </summary>
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
	public class AutoRun : Attribute
	{
		public AutoRun()
		{
		}
	}

	/// <summary>
	/// Marker only; the viewer never reads it.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
	public class FCL2 : Attribute
	{
		public FCL2()
		{
		}
	}

	[AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
	public class UPDATE : Attribute
	{
		/// <summary>
		/// Kept as given text, never parsed into a date.
		/// </summary>
		public string UpdateDateTime;

		public UPDATE(string UpdateDateTime)
		{
			this.UpdateDateTime = UpdateDateTime;
		}
	}
}
