/*
 * Sends sample output to two places: the RichTextBox held in the static rtf field, and the console
 * plus Trace listeners through ConsoleOutput. Each formatting Print overload builds its string and
 * passes it to the single-string Print. The header methods color and restyle the box text, then
 * set it back to black regular. Line numbering uses one shared static counter that ResetCounter
 * sets to zero and that only advances while DoLineNumbers is set. Defining TRACE here keeps the
 * Trace.WriteLine calls in this file compiled.
 */
#define TRACE
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace de.ZentaVia.DemoViewer
{
	/// <summary>
	/// Ausgabefunktionen für die Beispiele
	/// </summary>
	public class Demo
	{
		public static RichTextBox rtf;
		public static int counter;
		public static bool DoLineNumbers = false;

		public Demo()
		{
		}

		/// <summary>
		/// With DoLineNumbers on and counter at 4, "abc" becomes "005\tabc". Empty strings come
		/// back unchanged and do not advance the counter.
		/// </summary>
		public static string GetStringWithNumbers(string s)
		{
			if (s.Equals(string.Empty) || !DoLineNumbers)
				return s;

			counter++;
			return string.Concat(counter.ToString("000"), "\t", s);
		}

		public static void Print(string s)
		{
			// When no box is set, the text still goes to the console. The console copy never gets
			// a line number.
			if (rtf != null)
				rtf.AppendText(GetStringWithNumbers(s) + "\r\n");
			ConsoleOutput.Out(s);
		}

		public static void Print(string fmtString, object o)
		{
			Print(string.Format(fmtString, o));
		}

		public static void Print(string fmtString, object o1, object o2)
		{
			Print(string.Format(fmtString, o1, o2));
		}

		public static void Print(string fmtString, object o1, object o2, object o3)
		{
			Print(string.Format(fmtString, o1, o2, o3));
		}

		public static void Print(string fmtString, object o1, object o2, object o3, object o4)
		{
			Print(string.Format(fmtString, new object[] { o1, o2, o3, o4 }));
		}

		public static void PrintHeader(string s)
		{
			// Unlike Print, this needs rtf to be set. Color and font are set before AppendText so
			// the appended text takes them, and are restored afterwards so later Print text stays
			// black and regular.
			rtf.SelectionColor = Color.Blue;
			rtf.SelectionFont = new Font(rtf.Font, FontStyle.Bold);
			rtf.AppendText(GetStringWithNumbers(s) + "\r\n");
			rtf.SelectionColor = Color.Black;
			rtf.SelectionFont = new Font(rtf.Font, FontStyle.Regular);
			ConsoleOutput.Head(s);
		}

		public static void PrintSubHeader(string s)
		{
			rtf.SelectionColor = Color.Red;
			rtf.SelectionFont = new Font(rtf.Font, FontStyle.Italic);
			// The leading blank line is added outside the numbered string, so it gets no number.
			rtf.AppendText("\r\n" + GetStringWithNumbers(s) + "\r\n");
			rtf.SelectionColor = Color.Black;
			rtf.SelectionFont = new Font(rtf.Font, FontStyle.Regular);
			ConsoleOutput.Head(s);
		}

		public static void ResetCounter()
		{
			counter = 0;
		}

		public static void PrintReader(IDataReader reader)
		{
			Print(Util.ReaderToString(reader));
		}

		public static void PrintReaderVerbose(IDataReader reader)
		{
			Print(Util.ReaderToStringVerbose(reader));
		}

		/// <summary>
		/// Moves the reader through every row without producing output and does not close it.
		/// </summary>
		public static void ReadWithoutPrinting(IDataReader reader)
		{
			while (reader.Read())
			{
				for (int i = 0; i < reader.FieldCount; i++)
				{
				}
			}
		}

		/// <summary>
		/// Writes one "Column:value" line per cell, row by row.
		/// </summary>
		public static void PrintTable(DataTable dt)
		{
			foreach (DataRow dr in dt.Rows)
			{
				foreach (DataColumn dc in dt.Columns)
				{
					Print(dc.ColumnName + ":" + dr[dc.ColumnName]);
				}
			}
		}
	}

	internal class ConsoleOutput
	{
		public ConsoleOutput()
		{
		}

		public static void Out(string s)
		{
			Console.WriteLine(s);
			Trace.WriteLine(s);
		}

		/// <summary>
		/// Surrounds the heading with blank console lines and writes it black on yellow. It then
		/// resets the colors so later Out calls print normally.
		/// </summary>
		public static void Head(string s)
		{
			Console.WriteLine();
			Console.ForegroundColor = ConsoleColor.Black;
			Console.BackgroundColor = ConsoleColor.Yellow;
			Console.WriteLine(s);
			Console.ResetColor();
			Console.WriteLine();
			Trace.WriteLine(s);
		}
	}
}
