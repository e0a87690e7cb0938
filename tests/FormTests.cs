/*
 * FormFixture starts the main form on its own STA thread with a message loop and records the
 * output pane's text when the form is first shown. Its constructor blocks until that moment. xUnit
 * shares one fixture, and so one live form, across all FormTests. Each helper reaches the controls
 * through Form.Invoke, because only the form's thread may touch them. Run clears the pane, selects
 * a tree node and clicks Start, then returns the pane's lines.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace de.ZentaVia.DemoViewer.Tests
{
	/// <summary>
	/// Lädt das Hauptfenster einmal auf einem eigenen STA-Thread mit Nachrichtenschleife
	/// </summary>
	public class FormFixture : IDisposable
	{
		public FrmMain Form;
		public string LoadText;

		public FormFixture()
		{
			// This must be set before FrmMain is created, so that the form's tree is built from
			// the Samples class.
			Viewer.Assembly = typeof(Samples).Assembly;
			ManualResetEvent shown = new ManualResetEvent(false);
			Thread thread = new Thread(() =>
			{
				Form = new FrmMain();
				Form.Shown += (s, e) =>
				{
					// Reading the text on Shown keeps the welcome and AutoRun output before any
					// test clears the pane.
					LoadText = Form.Controls.Find("rtfOutput", true)[0].Text;
					shown.Set();
				};
				Application.Run(Form);
			});
			// Windows Forms needs an STA thread, and the apartment state can only be set before
			// Start.
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			// This blocks until Form and LoadText are assigned, so no test sees them unset.
			shown.WaitOne();
		}

		public void Dispose()
		{
			// The form must be closed on its own thread. Closing the main form ends
			// Application.Run, which lets the thread exit.
			Form.Invoke(new Action(Form.Close));
		}
	}

	public class FormTests : IClassFixture<FormFixture>
	{
		private readonly FormFixture fixture;

		public FormTests(FormFixture fixture)
		{
			this.fixture = fixture;
		}

		private T Control<T>(string name) where T : Control
		{
			// The search includes nested controls. It throws an index exception if no control has
			// that name.
			return (T)fixture.Form.Controls.Find(name, true)[0];
		}

		/// <summary>
		/// Runs the action on the form's thread and returns the pane's lines afterwards.
		/// </summary>
		private string[] Ui(Action action)
		{
			// Invoke runs synchronously on the form's thread, and the text is read in the same
			// call, so the lines include everything the action wrote.
			return (string[])fixture.Form.Invoke(new Func<string[]>(() =>
			{
				action();
				// An empty pane yields a single "" element, which is why the clearing checks
				// accept only empty lines.
				return Control<RichTextBox>("rtfOutput").Text.Replace("\r", "").Split('\n');
			}));
		}

		private void Choose(string method)
		{
			TreeView tree = Control<TreeView>("C_Tree");
			// When null is passed, the class node is selected instead of a method. First throws if
			// no method node has that text.
			tree.SelectedNode = method == null ? tree.Nodes[0] : tree.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == method);
		}

		private string[] Run(string method)
		{
			return Ui(() =>
			{
				// Clearing first means the returned lines hold only this run's output.
				Control<Button>("btnClear").PerformClick();
				Choose(method);
				Control<Button>("btnStartSample").PerformClick();
			});
		}

		[Fact]
		public void LoadFillsWelcomeFontsSizesAndTree()
		{
			Ui(() =>
			{
				ComboBox sizes = Control<ComboBox>("cbxFontSize");
				Assert.Equal(new[] { "8", "10", "12", "14", "16", "18", "20", "22", "24" }, sizes.Items.Cast<string>());
				Assert.Equal("10", sizes.SelectedItem);
				Assert.Equal(FontFamily.Families.Length, Control<ComboBox>("cbxFont").Items.Count);
				TreeNode classNode = Control<TreeView>("C_Tree").Nodes.Cast<TreeNode>().Single();
				Assert.Equal("Samples", classNode.Text);
				// The names are sorted before comparing, so the order of the tree's nodes doesn't
				// matter.
				Assert.Equal(new[] { "Ausgaben", "Fehler", "Hallo", "Start" }, classNode.Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(n => n));
			});
			Assert.StartsWith("Sample-Viewer Version 3.0", fixture.LoadText);
			Assert.Contains("Copyright 2003 - 2005 Dr. Jan Beispiel", fixture.LoadText);
			Assert.Contains("Beispiele: 4", fixture.LoadText);
		}

		[Fact]
		public void AutoRunMethodRunsOnceWhileLoading()
		{
			// The header occurs exactly once only if Start ran exactly once, which gives two
			// parts.
			string[] parts = fixture.LoadText.Split(new[] { "///// Beispiel: Samples, Start /////" }, StringSplitOptions.None);
			Assert.Equal(2, parts.Length);
			Assert.Contains("gestartet", parts[1]);
			Assert.Contains("Beispiele: 4", parts[1]);
		}

		[Fact]
		public void StartButtonAndDoubleClickRunTheChosenMethod()
		{
			string[] expected = { "///// Beispiel: Samples, Hallo /////", " ", "Hallo Anna und 2", " ", "///// Beispiel beendet /////" };
			Assert.Equal(expected, Run("Hallo").Where(l => l != "").ToArray());

			string[] lines = Ui(() =>
			{
				Control<Button>("btnClear").PerformClick();
				Choose("Hallo");
				// OnDoubleClick is protected, so reflection raises the tree's DoubleClick event
				// the way a user would.
				MethodInfo onDoubleClick = typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic);
				onDoubleClick.Invoke(Control<TreeView>("C_Tree"), new object[] { EventArgs.Empty });
			});
			Assert.Equal(expected, lines.Where(l => l != "").ToArray());

			// With the class node selected, Start writes nothing.
			Assert.All(Run(null), l => Assert.Equal("", l));
		}

		[Fact]
		public void ThrowingSamplePrintsItsOwnMessage()
		{
			string[] lines = Run("Fehler");
			Assert.Contains(lines, l => l.StartsWith("Fehler: kaputt,"));
			Assert.Contains("///// Beispiel beendet /////", lines);
		}

		[Fact]
		public void ClearEmptiesThePane()
		{
			Run("Hallo");
			Assert.All(Ui(() => Control<Button>("btnClear").PerformClick()), l => Assert.Equal("", l));
		}

		[Fact]
		public void FontFamilyAndSizeSetThePaneFont()
		{
			Ui(() =>
			{
				RichTextBox pane = Control<RichTextBox>("rtfOutput");
				ComboBox fonts = Control<ComboBox>("cbxFont");
				// A family different from the current one is chosen, so the assertion proves that
				// the font changed.
				string family = fonts.Items.Cast<string>().Last(n => n != pane.Font.FontFamily.Name);
				ComboBox sizes = Control<ComboBox>("cbxFontSize");
				fonts.SelectedItem = family;
				sizes.SelectedItem = "14";
				Font chosen = pane.Font;
				// The size goes back to the default 10 so that later tests on the shared form see
				// unchanged output.
				sizes.SelectedItem = "10";
				Assert.Equal(family, chosen.FontFamily.Name);
				Assert.Equal(14f, chosen.Size);
			});
		}

		[Fact]
		public void LineNumbersCountNonEmptyLinesFromOneEachRun()
		{
			Ui(() => Control<CheckBox>("chkLineNumber").Checked = true);
			Run("Hallo");
			// Start is clicked again without clearing, so the pane holds two runs of five lines
			// each.
			string[] lines = Ui(() => Control<Button>("btnStartSample").PerformClick()).Where(l => l != "").ToArray();
			// Numbering is switched off before asserting, so a failure below can't leave it on for
			// other tests.
			Ui(() => Control<CheckBox>("chkLineNumber").Checked = false);

			// Each run restarts its count at 001, and only non-empty lines are counted.
			Assert.Equal(new[] { "001\t///// Beispiel: Samples, Hallo /////", "002\t ", "003\tHallo Anna und 2", "004\t ", "005\t///// Beispiel beendet /////" }, lines.Skip(5));
			Assert.Equal(lines.Take(5), lines.Skip(5));
			Assert.Equal("///// Beispiel: Samples, Hallo /////", Run("Hallo").First(l => l != ""));
		}

		[Fact]
		public void SampleOutputCallsWriteIntoThePane()
		{
			string[] lines = Run("Ausgaben");
			string text = string.Join("\n", lines);
			Assert.Contains("Kopf\n\nUnterkopf\nAnna;Essen\nBert;Bonn\n\n", text);
			// PrintReader closes the reader it was given.
			Assert.True(Samples.Reader.IsClosed);
			Assert.Contains("Spalte: Name\t = Anna\nSpalte: Ort\t = Essen\n\nSpalte: Name\t = Bert\nSpalte: Ort\t = Bonn\n", text);
			Assert.Contains("Name:Anna\nOrt:Essen\nName:Bert\nOrt:Bonn\n", text);
			Assert.Contains("Auswertung der Zeiten (Durchschnittswerte):", lines);
			// "a" was timed twice and "b" once, which gives the counts ( 2 ) and ( 1 ).
			Assert.Contains(lines, l => Regex.IsMatch(l, @"^a=[\d.,]+\( 2 \)$"));
			Assert.Contains(lines, l => Regex.IsMatch(l, @"^b=[\d.,]+\( 1 \)$"));
		}

		[Fact]
		public void ExitClosesTheForm()
		{
			CloseReason reason = CloseReason.None;
			// The handler records why the form was closing and cancels the close, so the shared
			// form stays open.
			FormClosingEventHandler keepOpen = (s, e) =>
			{
				reason = e.CloseReason;
				e.Cancel = true;
			};
			Ui(() =>
			{
				fixture.Form.FormClosing += keepOpen;
				Control<Button>("btnExit").PerformClick();
				// The handler is removed again, so the fixture's Dispose can actually close the
				// form.
				fixture.Form.FormClosing -= keepOpen;
			});
			Assert.Equal(CloseReason.UserClosing, reason);
		}
	}
}
