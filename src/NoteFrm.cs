/*
 * Edits a Note's rich text in a docked RichTextBox: the constructor loads Note.Content as RTF, and
 * each later change writes the RTF back into the same Note, bumps Times and sets IsModified.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Wellazo.Exams.DataAccess;
using Localization;

namespace Wellazo.Exams.Dratetra
{
    public class NoteFrm : Form
    {
        private IContainer components;

        private RichTextBox richTextBox;

        public bool IsModified { get; set; }

        public Note Note { get; set; }

        public NoteFrm(Note note)
        {
            this.Note = note;
            // A null Content marks a new note, so only then is CreateDate stamped; an empty string
            // keeps the old date.
            if (note.Content == null)
            {
                this.Note.CreateDate = DateTime.Now;
            }
            InitializeComponent();
            // The TextChanged handler is unwired while the note is loaded, so only edits count.
            this.richTextBox.TextChanged -= new EventHandler(this.richTextBox_TextChanged);
            this.richTextBox.Rtf = Note.Content ?? "";
            // InitializeComponent already wired this handler, so removing it first and adding it
            // back leaves exactly one subscription.
            this.richTextBox.TextChanged += new EventHandler(this.richTextBox_TextChanged);
        }

        private void richTextBox_TextChanged(object sender, EventArgs e)
        {
            this.Note.Content = this.richTextBox.ReadRtf();
            this.Note.Times++;
            this.IsModified = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.richTextBox = new RichTextBox();
            this.SuspendLayout();
            this.richTextBox.Dock = DockStyle.Fill;
            this.richTextBox.Location = new Point(0, 0);
            this.richTextBox.Margin = new Padding(1);
            this.richTextBox.Name = StringTable.GetString(7924);
            this.richTextBox.Size = new Size(301, 258);
            this.richTextBox.TabIndex = 0;
            this.richTextBox.Text = "";
            this.richTextBox.TextChanged += new EventHandler(this.richTextBox_TextChanged);
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(301, 258);
            this.Controls.Add(this.richTextBox);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = StringTable.GetString(7958);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = StringTable.GetString(7976);
            this.ResumeLayout(false);
        }
    }
}
