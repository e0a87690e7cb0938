/*
 * Uses reflection to find the classes marked [Demo] in Viewer.Assembly. It maps each short name to
 * its full name in DemoClasses and calls their public instance methods by name. GetAllClasses has
 * to run first, because GetMethods, CountMethods and InvokeSample all look up the full name in
 * that map. Each call creates a new instance and frames the sample's output with headers.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Reflection;

namespace de.ZentaVia.DemoViewer
{
	/// <summary>
	/// Ermittelt und startet die Beispielklassen per Reflection
	/// </summary>
	public class FclClassLoader
	{
		/// <summary>
		/// Keyed by the short type name. Two demo classes with the same name, or a second call to
		/// GetAllClasses, make Add throw on the duplicate key.
		/// </summary>
		public static OrderedDictionary DemoClasses = new OrderedDictionary();

		public FclClassLoader()
		{
		}

		public static ArrayList GetAllClasses(out long sampleCount)
		{
			ArrayList classes = new ArrayList();
			Assembly assembly = Viewer.Assembly;
			sampleCount = 0;

			foreach (Type type in assembly.GetTypes())
			{
				foreach (Attribute attr in type.GetCustomAttributes(true))
				{
					if (attr is DemoAttribute)
					{
						DemoClasses.Add(type.Name, type.FullName);
						// Only public instance methods declared by the class itself are counted;
						// inherited ones are not.
						sampleCount = sampleCount + CountMethods(type.Name);
						classes.Add(type.Name);
					}
				}
			}
			return classes;
		}

		public static ArrayList GetMethods(string sampleName)
		{
			ArrayList methods = new ArrayList();
			Assembly assembly = Viewer.Assembly;
			string className = DemoClasses[sampleName] as string;
			// throwOnError and ignoreCase are both true, so an unknown name throws here rather
			// than returning null.
			Type type = assembly.GetType(className, true, true);

			foreach (MethodInfo method in type.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public))
			{
				methods.Add(method.Name);

				foreach (Attribute attr in method.GetCustomAttributes(true))
				{
					// Methoden mit [AutoRun] sofort starten
					if (attr is AutoRun)
					{
						// Runs during listing, once when the form fills the tree; counting does
						// not list.
						InvokeSample(sampleName, method.Name);
					}
				}
			}
			return methods;
		}

		public static long CountMethods(string typeName)
		{
			Type type = Viewer.Assembly.GetType(DemoClasses[typeName] as string, true, true);
			return type.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public).Length;
		}

		public static void InvokeSample(string sampleName, string methodName)
		{
			Assembly assembly = Viewer.Assembly;
			string className = DemoClasses[sampleName] as string;
			// Line numbering restarts at 001 for every sample run.
			Demo.ResetCounter();
			Type type = assembly.GetType(className);

			Demo.Print(string.Empty);
			Demo.Print(string.Empty);
			Demo.PrintHeader("///// Beispiel: " + sampleName + ", " + methodName + " /////");
			Demo.Print(" ");

			// This call sits outside the try block, so a failure to construct the instance is not
			// reported through the sample error output.
			object instance = assembly.CreateInstance(className, true);
			try
			{
				type.InvokeMember(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, instance, null);
			}
			catch (Exception e)
			{
				// InvokeMember wraps a sample's exception in TargetInvocationException, so the
				// inner exception carries the sample's own message. Failures with no inner
				// exception are printed as they are.
				Exception inner = e.InnerException ?? e;
				Demo.Print("Fehler: " + inner.Message + "," + inner.StackTrace);
			}

			Demo.Print(" ");
			Demo.PrintHeader("///// Beispiel beendet /////");
		}
	}
}
