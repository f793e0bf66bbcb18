/*
 * Spell-check dialog that shows an unknown word from Form1.tword and the suggestions in
 * Form1.Slist. Results go back through Form1's static fields: Cancel sets Form1.snext, and every
 * close writes the text box to Form1.tword and the window position to Form1.f3loc. Because the
 * closing handler copies the text box, the edited or chosen word is what Form1.tword holds
 * afterwards.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TxtTic
{
	public class Form3 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.RichTextBox richTextBox1;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ColumnHeader Suggestions;
		private System.Windows.Forms.Button button2;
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form3));
			this.button1 = new System.Windows.Forms.Button();
			this.richTextBox1 = new System.Windows.Forms.RichTextBox();
			this.listView1 = new System.Windows.Forms.ListView();
			this.Suggestions = new System.Windows.Forms.ColumnHeader();
			this.label1 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.button2 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(94, 261);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(61, 26);
			this.button1.TabIndex = 1;
			this.button1.Text = "Cancel";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// richTextBox1
			// 
			this.richTextBox1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.richTextBox1.Location = new System.Drawing.Point(12, 37);
			this.richTextBox1.Name = "richTextBox1";
			this.richTextBox1.Size = new System.Drawing.Size(219, 31);
			this.richTextBox1.TabIndex = 2;
			this.richTextBox1.Text = "";
			// 
			// listView1
			// 
			this.listView1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Suggestions});
			this.listView1.Location = new System.Drawing.Point(12, 74);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(219, 113);
			this.listView1.TabIndex = 3;
			this.listView1.UseCompatibleStateImageBehavior = false;
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseDoubleClick);
			// 
			// Suggestions
			// 
			this.Suggestions.Text = "Suggestions";
			this.Suggestions.Width = 200;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 17);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(202, 17);
			this.label1.TabIndex = 4;
			this.label1.Text = "Not found in spelling dictionary";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 207);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(200, 17);
			this.label3.TabIndex = 6;
			this.label3.Text = "To replace a misspelled word  ";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(12, 224);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(198, 17);
			this.label4.TabIndex = 7;
			this.label4.Text = "double click a suggested word";
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(170, 261);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(61, 26);
			this.button2.TabIndex = 8;
			this.button2.Text = "Next";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// Form3
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(245, 306);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.listView1);
			this.Controls.Add(this.richTextBox1);
			this.Controls.Add(this.button1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Form3";
			this.Text = "Spell Check";
			this.Load += new System.EventHandler(this.Form3_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form3_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public Form3()
		{
			InitializeComponent();

		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			// snext is set before Close, so the closing handler still saves the word; Next closes
			// without touching snext.
			Form1.snext = "Cancel";
				Close();
		}

		private void Form3_Load(object sender, System.EventArgs e)
		{
			// An X of -1 in f3loc means no saved position, and the form keeps its default
			// location.
			if(Form1.f3loc.X != -1)
			{
				this.Location = Form1.f3loc;
			}
			richTextBox1.Text = Form1.tword;
			AddItems();
		}

		private void Form3_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{                  
			// The saved position is applied on the next Load, so the dialog reopens where it was
			// left.
			Form1.f3loc = this.Location;
			Form1.tword = richTextBox1.Text;
		}

		private void AddItems()
		{
			listView1.Items.Clear();		    
			for(int i = 0; i < Form1.Slist.Count; i++)
			{
				// Each suggestion becomes a single-column item with image index 0.
				ListViewItem item =	new ListViewItem((string)Form1.Slist[i], 0);
				listView1.Items.Add(item);
			}
		}

		/// <summary>
		/// Choosing a suggestion puts it in the text box and closes the form, and the closing
		/// handler then hands it back in Form1.tword.
		/// </summary>
		private void listView1_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			ListViewItem item;
			// GetItemAt returns null when the point lies outside every item; such a double-click
			// does nothing.
			item = listView1.GetItemAt(e.X, e.Y);
			if(item == null)
			{
				return;
			}
			richTextBox1.Text = item.Text;
			Close();
		}

		private void button2_Click(object sender, System.EventArgs e)
		{
			Close();
		}
	}
}
