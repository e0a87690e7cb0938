/*
 * The tests load this [Demo] class into the viewer. Start runs automatically while loading, Fehler
 * throws to exercise error output, and Ausgaben drives the print helpers and the timer.
 */
using System;
using System.Data;

namespace de.ZentaVia.DemoViewer.Tests
{
	/// <summary>
	/// Beispielklasse, die die Tests im Viewer laden
	/// </summary>
	[Demo]
	public class Samples
	{
		/// <summary>
		/// The field is static so a test can check after the run whether PrintReader closed it.
		/// </summary>
		public static IDataReader Reader;

		public void Hallo()
		{
			Demo.Print("Hallo {0} und {1}", "Anna", 2);
		}

		public void Fehler()
		{
			throw new InvalidOperationException("kaputt");
		}

		[AutoRun]
		public void Start()
		{
			Demo.Print("gestartet");
		}

		public void Ausgaben()
		{
			DataTable table = new DataTable();
			table.Columns.Add("Name");
			table.Columns.Add("Ort");
			table.Rows.Add("Anna", "Essen");
			table.Rows.Add("Bert", "Bonn");

			Demo.PrintHeader("Kopf");
			Demo.PrintSubHeader("Unterkopf");
			Reader = table.CreateDataReader();
			Demo.PrintReader(Reader);
			Demo.PrintReaderVerbose(table.CreateDataReader());
			Demo.PrintTable(table);

			// "a" is timed twice and "b" once, so the summary shows the counts 2 and 1.
			FclTimer.TimerStart("a");
			FclTimer.TimerEnd();
			FclTimer.TimerStart("a");
			FclTimer.TimerEnd();
			FclTimer.TimerStart("b");
			FclTimer.TimerEnd();
			FclTimer.TimerAuswertung();
		}
	}
}
