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
					// The separator test checks the whole string, so after the first row each row
					// begins with ";": two rows of a,b give "a;b\n;c;d\n".
					s = s + (s == "" ? "" : ";") + reader.GetValue(i);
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
					// Same rule here: every field after the very first starts on a new line.
					s = s + (s == "" ? "" : "\n") + "Spalte: " + reader.GetName(i) + "\t = " + reader.GetValue(i);
				}
				s += "\n";
			}
			return s;
		}
	}
}
