using System;
using System.Data;

namespace de.ZentaVia.DemoViewer
{
	/// <summary>
	/// Hilfsfunktionen zur Ausgabe von DataReadern
	/// </summary>
	public class Util
	{
		public Util()
		{
		}

		public static void ReaderToConsole(IDataReader reader)
		{
			Console.WriteLine(ReaderToString(reader));
		}

		public static string ReaderToString(IDataReader reader)
		{
			string s = "";
			while (reader.Read())
			{
				for (int i = 0; i < reader.FieldCount; i++)
				{
					// Fields are separated within a row: two rows of a,b give "a;b\nc;d\n".
					s = s + (i == 0 ? "" : ";") + reader.GetValue(i);
				}
				s += "\n";
			}
			// Closes the reader; the verbose variant below leaves it open.
			reader.Close();
			return s;
		}

		public static string ReaderToStringVerbose(IDataReader reader)
		{
			string s = "";
			while (reader.Read())
			{
				for (int i = 0; i < reader.FieldCount; i++)
				{
					// Every field after the reader's very first starts on a new line.
					s = s + (s == "" ? "" : "\n") + "Spalte: " + reader.GetName(i) + "\t = " + reader.GetValue(i);
				}
				s += "\n";
			}
			return s;
		}
	}
}
