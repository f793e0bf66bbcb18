/*
 * A Windows Forms editor window with a rich text box for the document, a text box for a query,
 * eight buttons for file and word-list actions, and a read-only box for results. On load it reads
 * the dictionary and thesaurus, then builds a sound-key list from that dictionary, so Lstd and
 * Lsndx are in step before any spell check runs. Spell check walks the document word by word and
 * talks to Form3 through the public static fields: Slist and tword go in, and tword and snext come
 * back. Merge and Encrypt ask for files one after another and stop at the first cancelled dialog
 * without writing anything.
 */
using System;
using System.IO;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

namespace TxtTic
{
	public class Form1 : System.Windows.Forms.Form
	{
		// Read and written by Form3, the Spell Check dialog.
		public static string snext = "";
		/// <summary>
		/// Holds the word under check, case as typed; if it differs after Form3 closes, the new
		/// value replaces the word in the document.
		/// </summary>
		public static string tword = "";
		public static System.Drawing.Point f3loc = new System.Drawing.Point(-1, -1);
		/// <summary>
		/// Rebuilt for each word that needs suggestions, so Form3 sees only the current word's
		/// list.
		/// </summary>
		public static ArrayList Slist = new ArrayList();

		private DataFunc df = new DataFunc();
		/// <summary>
		/// Dictionary words as read from dict.dat, shared by spell check, Search and Anagram.
		/// </summary>
		private ArrayList Lstd = new ArrayList();
		private ArrayList Thes = new ArrayList();
		/// <summary>
		/// Sound keys built from Lstd at load; GetSndx always receives the two lists together, so
		/// they must come from the same dictionary.
		/// </summary>
		private ArrayList Lsndx = new ArrayList();

		private System.Windows.Forms.RichTextBox richTextBox1;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.Button button4;
		private System.Windows.Forms.Button button5;
		private System.Windows.Forms.Button button6;
		private System.Windows.Forms.Button button7;
		private System.Windows.Forms.Button button8;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.richTextBox1 = new System.Windows.Forms.RichTextBox();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.button3 = new System.Windows.Forms.Button();
			this.button4 = new System.Windows.Forms.Button();
			this.button5 = new System.Windows.Forms.Button();
			this.button6 = new System.Windows.Forms.Button();
			this.button7 = new System.Windows.Forms.Button();
			this.button8 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// richTextBox1
			// 
			this.richTextBox1.Location = new System.Drawing.Point(12, 12);
			this.richTextBox1.Name = "richTextBox1";
			this.richTextBox1.Size = new System.Drawing.Size(480, 460);
			this.richTextBox1.TabIndex = 0;
			this.richTextBox1.Text = "";
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(505, 12);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(240, 22);
			this.textBox1.TabIndex = 1;
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(505, 44);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(115, 26);
			this.button1.TabIndex = 2;
			this.button1.Text = "Open";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(630, 44);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(115, 26);
			this.button2.TabIndex = 3;
			this.button2.Text = "Spell Check";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// button3
			// 
			this.button3.Location = new System.Drawing.Point(505, 76);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(115, 26);
			this.button3.TabIndex = 4;
			this.button3.Text = "Search";
			this.button3.UseVisualStyleBackColor = true;
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// button4
			// 
			this.button4.Location = new System.Drawing.Point(630, 76);
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size(115, 26);
			this.button4.TabIndex = 5;
			this.button4.Text = "Anagram";
			this.button4.UseVisualStyleBackColor = true;
			this.button4.Click += new System.EventHandler(this.button4_Click);
			// 
			// button5
			// 
			this.button5.Location = new System.Drawing.Point(505, 108);
			this.button5.Name = "button5";
			this.button5.Size = new System.Drawing.Size(115, 26);
			this.button5.TabIndex = 6;
			this.button5.Text = "Thesaurus";
			this.button5.UseVisualStyleBackColor = true;
			this.button5.Click += new System.EventHandler(this.button5_Click);
			// 
			// button6
			// 
			this.button6.Location = new System.Drawing.Point(630, 108);
			this.button6.Name = "button6";
			this.button6.Size = new System.Drawing.Size(115, 26);
			this.button6.TabIndex = 7;
			this.button6.Text = "Full Search";
			this.button6.UseVisualStyleBackColor = true;
			this.button6.Click += new System.EventHandler(this.button6_Click);
			// 
			// button7
			// 
			this.button7.Location = new System.Drawing.Point(505, 140);
			this.button7.Name = "button7";
			this.button7.Size = new System.Drawing.Size(115, 26);
			this.button7.TabIndex = 8;
			this.button7.Text = "Merge";
			this.button7.UseVisualStyleBackColor = true;
			this.button7.Click += new System.EventHandler(this.button7_Click);
			// 
			// button8
			// 
			this.button8.Location = new System.Drawing.Point(630, 140);
			this.button8.Name = "button8";
			this.button8.Size = new System.Drawing.Size(115, 26);
			this.button8.TabIndex = 9;
			this.button8.Text = "Encrypt";
			this.button8.UseVisualStyleBackColor = true;
			this.button8.Click += new System.EventHandler(this.button8_Click);
			// 
			// textBox2
			// 
			this.textBox2.Location = new System.Drawing.Point(505, 180);
			this.textBox2.Multiline = true;
			this.textBox2.Name = "textBox2";
			this.textBox2.ReadOnly = true;
			this.textBox2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBox2.Size = new System.Drawing.Size(240, 292);
			this.textBox2.TabIndex = 10;
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(757, 484);
			this.Controls.Add(this.textBox2);
			this.Controls.Add(this.button8);
			this.Controls.Add(this.button7);
			this.Controls.Add(this.button6);
			this.Controls.Add(this.button5);
			this.Controls.Add(this.button4);
			this.Controls.Add(this.button3);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.richTextBox1);
			this.Name = "Form1";
			this.Text = "Editor";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public Form1()
		{
			InitializeComponent();

		}

		[STAThread]
		static void Main()
		{
			Application.Run(new Form1());
		}

		/// <summary>
		/// Loads the dictionary and thesaurus beside the exe, then writes sndx.dat with one sound
		/// key a line for the dictionary just loaded and reads it back.
		/// </summary>
		private void Form1_Load(object sender, System.EventArgs e)
		{
			string dir = Application.StartupPath;
			// Both word files are read with the flag set, the form MakEnc writes; sndx.dat below
			// is read without it.
			Lstd = df.GetList(Path.Combine(dir, "dict.dat"), true);
			Thes = df.GetList(Path.Combine(dir, "thes.dat"), true);
			string sndx = Path.Combine(dir, "sndx.dat");
			// The key file is rewritten on every start from the dictionary just read, so it cannot
			// lag behind dict.dat.
			df.MakeSndx(Lstd, sndx);
			Lsndx = df.GetList(sndx);
		}

		/// <summary>
		/// Shows the file dialog under the given title and returns the chosen file, or null when
		/// the dialog is cancelled.
		/// </summary>
		private string AskFile(System.Windows.Forms.FileDialog dlg, string title)
		{
			dlg.Title = title;
			if(dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				return dlg.FileName;
			}
			return null;
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			// Cancelling leaves the document as it is; choosing a file replaces its whole text.
			string file = AskFile(new System.Windows.Forms.OpenFileDialog(), "Open");
			if(file != null)
			{
				richTextBox1.Text = df.GetBigStr(file);
			}
		}

		/// <summary>
		/// Walks the document's words from start to end. A word of two letters or more is correct
		/// when GetSpell finds it as itself in lower case; otherwise Form3 offers GetSpell's
		/// suggestions followed by the sounds-alike words, and a word handed back changed replaces
		/// it. Cancel in Form3 ends the walk.
		/// </summary>
		private void button2_Click(object sender, System.EventArgs e)
		{
			string text = richTextBox1.Text;
			int i = 0;
			while(i < text.Length)
			{
				if(!char.IsLetter(text[i]))
				{
					i++;
					continue;
				}
				int start = i;
				// Scans to the end of the run of letters; i then rests on the first non-letter, or
				// on the end of the text.
				while(i < text.Length && char.IsLetter(text[i]))
				{
					i++;
				}
				string word = text.Substring(start, i - start);
				string w = word.ToLower();
				// One-letter words are skipped, but i has already moved past them, so the loop
				// still advances.
				if(word.Length < 2)
				{
					continue;
				}
				ArrayList list = df.GetSpell(Lstd, w);
				// A word counts as correct only when GetSpell returns exactly one entry and that
				// entry is the lower-case word itself.
				if(list.Count == 1 && (string)list[0] == w)
				{
					continue;
				}
				// Sounds-alike words go after GetSpell's suggestions, in their own order, with any
				// already present left out.
				foreach(string st in df.GetSndx(Lstd, Lsndx, w))
				{
					if(!list.Contains(st))
					{
						list.Add(st);
					}
				}
				Slist = list;
				tword = word;
				// Cleared for each word so that a "Cancel" left from an earlier dialog does not
				// end this walk.
				snext = "";
				// Selecting the word shows it to the user and sets the range that SelectedText
				// replaces below.
				richTextBox1.Select(start, word.Length);
				Form3 f3 = new Form3();
				f3.ShowDialog();
				if(snext == "Cancel")
				{
					break;
				}
				// The comparison uses the word as typed, so handing back the same word leaves the
				// text untouched.
				if(tword != word)
				{
					richTextBox1.SelectedText = tword;
					// The text is re-read because the replacement may differ in length. For
					// example, in "helo there", "helo" at 0 replaced by "hello" puts i at 0 + 5,
					// the space before "there".
					text = richTextBox1.Text;
					i = start + tword.Length;
				}
			}
		}

		private void ShowList(ArrayList list)
		{
			// One entry per line; an empty list clears the box.
			textBox2.Text = string.Join("\r\n", (string[])list.ToArray(typeof(string)));
		}

		private void button3_Click(object sender, System.EventArgs e)
		{
			// textBox1's text goes to GetSel as typed; GetSel does all the pattern matching.
			ShowList(df.GetSel(Lstd, textBox1.Text));
		}

		private void button4_Click(object sender, System.EventArgs e)
		{
			ShowList(df.GetCom(Lstd, textBox1.Text));
		}

		private void button5_Click(object sender, System.EventArgs e)
		{
			// Quick lookup returns one string, either a thesaurus line or a not-found message, and
			// shows it whole.
			textBox2.Text = df.GetSynQ(Thes, textBox1.Text);
		}

		private void button6_Click(object sender, System.EventArgs e)
		{
			// Full search shows every thesaurus line that holds the word, joined into one string
			// by GetSynF.
			textBox2.Text = df.GetSynF(Thes, textBox1.Text);
		}

		private void button7_Click(object sender, System.EventArgs e)
		{
			string first = AskFile(new System.Windows.Forms.OpenFileDialog(), "First list");
			if(first == null)
			{
				return;
			}
			string second = AskFile(new System.Windows.Forms.OpenFileDialog(), "Second list");
			if(second == null)
			{
				return;
			}
			string output = AskFile(new System.Windows.Forms.SaveFileDialog(), "Merged list");
			if(output == null)
			{
				return;
			}
			// Both inputs are read without the flag, as plain lines; n is the line count Merge
			// reports.
			int n = df.Merge(df.GetList(first), df.GetList(second), output);
			MessageBox.Show(n + " lines written to " + output);
		}

		/// <summary>
		/// Writes a plain list encrypted line by line, the form in which dict.dat and thes.dat
		/// are read.
		/// </summary>
		private void button8_Click(object sender, System.EventArgs e)
		{
			string list = AskFile(new System.Windows.Forms.OpenFileDialog(), "Plain list");
			if(list == null)
			{
				return;
			}
			string output = AskFile(new System.Windows.Forms.SaveFileDialog(), "Encrypted list");
			if(output == null)
			{
				return;
			}
			// The input is read without the flag, as plain lines; n is the line count MakEnc
			// reports.
			int n = df.MakEnc(df.GetList(list), output);
			MessageBox.Show(n + " lines encrypted to " + output);
		}
	}
}
