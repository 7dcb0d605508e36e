/*
 * Shows a question's analysis RTF in a docked, read-only rich text box.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Wellazo.Exams.Dratetra
{
    /// <summary>
    /// A question's analysis, read only.
    /// </summary>
    public class FrmAnalyse : Form
    {
        private RichTextBox rtbAnalyse;

        public FrmAnalyse(string rtf)
        {
            InitializeComponent();
            // A null rtf shows an empty box.
            rtbAnalyse.Rtf = rtf ?? "";
        }

        private void InitializeComponent()
        {
            rtbAnalyse = new RichTextBox();
            SuspendLayout();
            rtbAnalyse.Dock = DockStyle.Fill;
            rtbAnalyse.ReadOnly = true;
            rtbAnalyse.BackColor = Color.White;
            rtbAnalyse.Name = "rtbAnalyse";
            Controls.Add(rtbAnalyse);
            ClientSize = new Size(520, 360);
            StartPosition = FormStartPosition.CenterScreen;
            Name = "FrmAnalyse";
            Text = "试题解析";
            ResumeLayout(false);
        }
    }
}
