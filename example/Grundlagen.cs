/*
 * Main opens the sample viewer on this assembly, which shows this [Demo] class's methods as
 * runnable samples. The loading tests show that an [AutoRun] method such as Willkommen runs once
 * when the window loads. The other methods write their output through Demo and FclTimer.
 */
using System;
using System.Data;
using System.Reflection;
using de.ZentaVia.DemoViewer;

namespace Beispiele
{
	/// <summary>
	/// Beispiele eines Programms, die es im Sample-Viewer zeigt
	/// </summary>
	[Demo]
	public class Grundlagen
	{
		[STAThread]
		private static void Main()
		{
			// The viewer searches the assembly it is given for sample classes, so passing this
			// assembly lists these methods.
			new Viewer(Assembly.GetExecutingAssembly());
		}

		[AutoRun]
		public void Willkommen()
		{
			Demo.Print("Willkommen am {0:d}", DateTime.Today);
		}

		public void Formatieren()
		{
			Demo.PrintSubHeader("Zahlen formatieren");
			Demo.Print("{0} + {1} = {2}", 1.5, 2.25, 1.5 + 2.25);
		}

		public void Tabelle()
		{
			DataTable table = new DataTable("Kunden");
			table.Columns.Add("Name");
			table.Columns.Add("Ort");
			table.Rows.Add("Anna", "Essen");
			table.Rows.Add("Bert", "Bonn");
			Demo.PrintTable(table);
			// The reader reads the same two rows, so they are printed a second time in reader
			// form.
			Demo.PrintReader(table.CreateDataReader());
		}

		public void Zeitmessung()
		{
			// The label is timed three times, so the summary reports an average over three runs
			// with a count of 3.
			for (int run = 0; run < 3; run++)
			{
				FclTimer.TimerStart("Summe bis 1000000");
				long sum = 0;
				for (int i = 0; i < 1000000; i++)
				{
					sum += i;
				}
				FclTimer.TimerEnd();
			}
			FclTimer.TimerAuswertung();
		}
	}
}
