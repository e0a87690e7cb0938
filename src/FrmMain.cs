/*
 * Main window: shows the demo classes and their methods in a tree, runs the selected method, and
 * lets the user choose the output font, size and line numbering. On load it fills the font lists,
 * writes a greeting, and builds the tree from FclClassLoader. Each method node's Tag holds
 * "class;method", which Aufruf splits again to call InvokeSample.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace de.ZentaVia.DemoViewer
{
	/// <summary>
	/// Hauptfenster des Sample-Viewers
	/// </summary>
	public class FrmMain : Form
	{
		private GroupBox groupBox1;
		private GroupBox groupBox2;
		private Label label3;
		private ComboBox cbxFont;
		private Label label4;
		private ComboBox cbxFontSize;
		private CheckBox chkLineNumber;
		private Button btnExit;
		private RichTextBox rtfOutput;
		private Button btnStartSample;
		private Button btnClear;
		private TreeView C_Tree;
		private Container components = null;

		public FrmMain()
		{
			InitializeComponent();
			// Must come after InitializeComponent, which creates rtfOutput. From here on all Demo
			// output goes into this box.
			Demo.rtf = rtfOutput;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.groupBox1 = new GroupBox();
			this.C_Tree = new TreeView();
			this.btnClear = new Button();
			this.btnStartSample = new Button();
			this.groupBox2 = new GroupBox();
			this.chkLineNumber = new CheckBox();
			this.cbxFontSize = new ComboBox();
			this.label4 = new Label();
			this.cbxFont = new ComboBox();
			this.label3 = new Label();
			this.rtfOutput = new RichTextBox();
			this.btnExit = new Button();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.C_Tree);
			this.groupBox1.Location = new Point(8, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(308, 300);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = " Beispiel auswählen ";
			this.groupBox1.Enter += new EventHandler(this.groupBox1_Enter);
			// 
			// C_Tree
			// 
			this.C_Tree.Location = new Point(15, 22);
			this.C_Tree.Name = "C_Tree";
			this.C_Tree.Size = new Size(272, 265);
			this.C_Tree.TabIndex = 0;
			this.C_Tree.DoubleClick += new EventHandler(this.C_Tree_DoubleClick);
			this.C_Tree.AfterSelect += new TreeViewEventHandler(this.C_Tree_AfterSelect);
			// 
			// btnClear
			// 
			this.btnClear.Location = new Point(11, 363);
			this.btnClear.Name = "btnClear";
			this.btnClear.Size = new Size(120, 23);
			this.btnClear.TabIndex = 5;
			this.btnClear.Text = "Anzeige löschen";
			this.btnClear.Click += new EventHandler(this.btnClear_Click);
			// 
			// btnStartSample
			// 
			this.btnStartSample.Location = new Point(11, 333);
			this.btnStartSample.Name = "btnStartSample";
			this.btnStartSample.Size = new Size(120, 23);
			this.btnStartSample.TabIndex = 4;
			this.btnStartSample.Text = "Beispiel starten";
			this.btnStartSample.Click += new EventHandler(this.btnStartSample_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.chkLineNumber);
			this.groupBox2.Controls.Add(this.cbxFontSize);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.cbxFont);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Location = new Point(146, 318);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new Size(185, 127);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = " Einstellungen ";
			// 
			// chkLineNumber
			// 
			this.chkLineNumber.Location = new Point(24, 104);
			this.chkLineNumber.Name = "chkLineNumber";
			this.chkLineNumber.Size = new Size(200, 24);
			this.chkLineNumber.TabIndex = 4;
			this.chkLineNumber.Text = "Zeilennummern anzeigen";
			this.chkLineNumber.CheckedChanged += new EventHandler(this.chkLineNumber_CheckedChanged);
			// 
			// cbxFontSize
			// 
			this.cbxFontSize.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbxFontSize.FormattingEnabled = true;
			this.cbxFontSize.Location = new Point(20, 79);
			this.cbxFontSize.Name = "cbxFontSize";
			this.cbxFontSize.Size = new Size(101, 21);
			this.cbxFontSize.TabIndex = 3;
			this.cbxFontSize.SelectedIndexChanged += new EventHandler(this.cbxFontSize_SelectedIndexChanged);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new Point(20, 62);
			this.label4.Name = "label4";
			this.label4.Size = new Size(63, 13);
			this.label4.TabIndex = 2;
			this.label4.Text = "Schriftgröße:";
			// 
			// cbxFont
			// 
			this.cbxFont.FormattingEnabled = true;
			this.cbxFont.Location = new Point(20, 37);
			this.cbxFont.Name = "cbxFont";
			this.cbxFont.Size = new Size(101, 21);
			this.cbxFont.TabIndex = 1;
			this.cbxFont.SelectedIndexChanged += new EventHandler(this.cbxFont_SelectedIndexChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new Point(20, 19);
			this.label3.Name = "label3";
			this.label3.Size = new Size(48, 13);
			this.label3.TabIndex = 0;
			this.label3.Text = "Schriftart:";
			// 
			// rtfOutput
			// 
			this.rtfOutput.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.rtfOutput.Location = new Point(337, 12);
			this.rtfOutput.Name = "rtfOutput";
			this.rtfOutput.ScrollBars = RichTextBoxScrollBars.ForcedBoth;
			this.rtfOutput.ShowSelectionMargin = true;
			this.rtfOutput.Size = new Size(615, 432);
			this.rtfOutput.TabIndex = 2;
			this.rtfOutput.Text = "";
			this.rtfOutput.TextChanged += new EventHandler(this.rtfOutput_TextChanged);
			// 
			// btnExit
			// 
			this.btnExit.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.btnExit.FlatStyle = FlatStyle.System;
			this.btnExit.Location = new Point(12, 395);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new Size(119, 23);
			this.btnExit.TabIndex = 3;
			this.btnExit.Text = "Beenden";
			this.btnExit.Click += new EventHandler(this.btnExit_Click);
			// 
			// FrmMain
			// 
			this.AutoScaleBaseSize = new Size(5, 13);
			this.ClientSize = new Size(955, 457);
			this.Controls.Add(this.btnClear);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.btnStartSample);
			this.Controls.Add(this.rtfOutput);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.MinimumSize = new Size(792, 484);
			this.Name = "FrmMain";
			this.SizeGripStyle = SizeGripStyle.Show;
			this.Text = "Sample-Viewer v3.0 (C) Dr. Jan Beispiel";
			this.Load += new EventHandler(this.FrmMain_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Windows Forms needs a single-threaded apartment on the UI thread.
		/// </summary>
		[STAThread]
		private static void Main()
		{
			Application.Run(new FrmMain());
		}

		private void FrmMain_Load(object sender, EventArgs e)
		{
			// Schriftarten füllen
			foreach (FontFamily family in FontFamily.Families)
			{
				cbxFont.Items.Add(family.Name);
			}

			// Arial is selected only if it is installed. Setting the selection fires
			// cbxFont_SelectedIndexChanged, and the next line then sets Arial 10 in either case.
			foreach (object item in cbxFont.Items)
			{
				if (item.Equals("Arial"))
				{
					cbxFont.SelectedItem = item;
					break;
				}
			}

			rtfOutput.Font = new Font("Arial", 10f);

			// Schriftgrößen füllen
			for (int size = 8; size < 26; size += 2)
			{
				// Adds the sizes 8, 10 up to 24, nine entries in all. Index 1 is "10", and
				// selecting it fires the size handler.
				cbxFontSize.Items.Add(size.ToString());
			}
			cbxFontSize.SelectedIndex = 1;

			// Begrüßungstext
			rtfOutput.SelectionColor = Color.Blue;
			rtfOutput.SelectionFont = new Font("Arial", 14f, FontStyle.Bold);
			rtfOutput.AppendText("Sample-Viewer Version 3.0");
			rtfOutput.SelectionColor = Color.Black;
			rtfOutput.SelectionFont = new Font("Arial", 10f, FontStyle.Regular);
			rtfOutput.AppendText("\r\n\r\n");
			rtfOutput.AppendText("Copyright 2003 - 2005 Dr. Jan Beispiel\r\n\r\n");
			rtfOutput.AppendText("Bitte beachten Sie, dass einige Beispiele erst nach der Anpassung an Ihre Umgebung lauffähig sind. ");
			rtfOutput.AppendText("Weiterhin übernehmen die Autoren keine Verantwortung für Schäden, die durch die Verwendung dieser ");
			rtfOutput.AppendText("Beispiele an Ihrem System entstehen könnten (z.B. Datenverlust).\r\n\r\n");

			// Beispielklassen und Methoden in den Baum laden
			long sampleCount;
			// GetAllClasses fills DemoClasses, which GetMethods needs. GetMethods also runs any
			// [AutoRun] methods, so their output appears after the greeting while the form loads.
			ArrayList classes = FclClassLoader.GetAllClasses(out sampleCount);
			foreach (string className in classes)
			{
				// Class nodes get no Tag, so Aufruf ignores them.
				TreeNode classNode = C_Tree.Nodes.Add("", className);
				ArrayList methods = FclClassLoader.GetMethods(className);
				foreach (string methodName in methods)
				{
					TreeNode methodNode = classNode.Nodes.Add(methodName);
					methodNode.Tag = className + ";" + methodName;
				}
			}

			rtfOutput.AppendText("Beispiele: " + sampleCount.ToString() + "\r\n\r\n");
		}

		private void Aufruf()
		{
			// Nothing happens when no node is selected or when a class node is selected.
			if (C_Tree.SelectedNode == null || C_Tree.SelectedNode.Tag == null)
				return;

			string sampleName = C_Tree.SelectedNode.Tag.ToString().Split(';')[0];
			string methodName = C_Tree.SelectedNode.Tag.ToString().Split(';')[1];
			FclClassLoader.InvokeSample(sampleName, methodName);
			rtfOutput.AppendText("\r\n\r\n\r\n");
		}

		private void btnStartSample_Click(object sender, EventArgs e)
		{
			Aufruf();
		}

		private void btnClear_Click(object sender, EventArgs e)
		{
			// This does not reset the line counter; the next sample run resets it.
			rtfOutput.Text = "";
		}

		private void cbxFontSize_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The items are the numeric strings added on load.
			float size = float.Parse(cbxFontSize.SelectedItem.ToString());
			rtfOutput.Font = new Font(rtfOutput.Font.FontFamily, size);
		}

		private void cbxFont_SelectedIndexChanged(object sender, EventArgs e)
		{
			string fontName = cbxFont.SelectedItem.ToString();
			rtfOutput.Font = new Font(fontName, rtfOutput.Font.Size);
		}

		private void btnExit_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void chkLineNumber_CheckedChanged(object sender, EventArgs e)
		{
			// Applies only to output written after the change.
			Demo.DoLineNumbers = chkLineNumber.Checked;
		}

		private void groupBox1_Enter(object sender, EventArgs e)
		{
		}

		private void rtfOutput_TextChanged(object sender, EventArgs e)
		{
		}

		private void C_Tree_AfterSelect(object sender, TreeViewEventArgs e)
		{
		}

		private void C_Tree_DoubleClick(object sender, EventArgs e)
		{
			Aufruf();
		}
	}
}
