/*
 * Times one named interval at a time using DateTime.Now. Each name's run count and total are
 * collected in Timers, and TimerAuswertung prints the averages. All state is static, so calling
 * TimerStart again before TimerEnd replaces the pending name and start time.
 */
using System;
using System.Collections;

namespace de.ZentaVia.DemoViewer
{
	/// <summary>
	/// Per-name accumulator holding the number of measurements and their summed milliseconds.
	/// </summary>
	public class _hsTimer
	{
		public long Anzahl;
		public double Summe;

		public _hsTimer()
		{
		}
	}

	/// <summary>
	/// Einfache Zeitmessung für die Beispiele
	/// </summary>
	public class FclTimer
	{
		public static DateTime StartZeit;
		public static string TimerName;
		public static Hashtable Timers = new Hashtable();

		public FclTimer()
		{
		}

		public static void TimerStart(string name)
		{
			TimerName = name;
			StartZeit = DateTime.Now;
		}

		public static void TimerEnd()
		{
			// The cast cuts off fractions, so 12.7 ms is recorded as 12.
			long dauer = (long)DateTime.Now.Subtract(StartZeit).TotalMilliseconds;
			Demo.Print(TimerName + ":" + dauer.ToString());

			if (Timers.ContainsKey(TimerName))
			{
				((_hsTimer)Timers[TimerName]).Anzahl++;
				((_hsTimer)Timers[TimerName]).Summe += dauer;
			}
			else
			{
				_hsTimer timer = new _hsTimer();
				timer.Anzahl = 1;
				timer.Summe = dauer;
				Timers.Add(TimerName, timer);
			}
		}

		public static void TimerAuswertung()
		{
			Demo.PrintSubHeader("Auswertung der Zeiten (Durchschnittswerte):");

			// Hashtable gives no defined key order, so the timers may print in any order.
			foreach (string name in Timers.Keys)
			{
				_hsTimer timer = (_hsTimer)Timers[name];
				// A total of 30 over 4 runs prints "7.5( 4 )".
				Demo.Print(name + "=" + (timer.Summe / timer.Anzahl).ToString() + "( " + timer.Anzahl.ToString() + " )");
			}
		}
	}
}
