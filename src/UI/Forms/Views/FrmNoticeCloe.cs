/*
 * Shows the file names, without their folders, of the keys of the given map of open work files.
 * The two buttons only set DialogResult, so the choice reaches the caller through the dialog's
 * result: OK to hand in anyway, Cancel to go back.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Wellazo.Exams.Dratetra.UI.Forms.Views
{
    /// <summary>
    /// Lists the work files still held open; OK hands in anyway, Cancel goes back to close them.
    /// </summary>
    public class FrmNoticeCloe : Form
    {
        private Label lblNotice;
        private ListBox lstFiles;
        private FlowLayoutPanel pnlButtons;
        private Button btnOk;
        private Button btnCancel;

        public FrmNoticeCloe(IDictionary<string, Process> files)
        {
            InitializeComponent();
            foreach (var file in files.Keys)
            {
                lstFiles.Items.Add(Path.GetFileName(file));
            }
        }

        private void InitializeComponent()
        {
            lblNotice = new Label();
            lstFiles = new ListBox();
            pnlButtons = new FlowLayoutPanel();
            btnOk = new Button();
            btnCancel = new Button();
            SuspendLayout();
            lblNotice.Dock = DockStyle.Top;
            lblNotice.Height = 40;
            lblNotice.Text = "以下文件仍处于打开状态，请保存并关闭后再交卷：";
            lblNotice.TextAlign = ContentAlignment.MiddleLeft;
            lstFiles.Dock = DockStyle.Fill;
            lstFiles.Name = "lstFiles";
            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.FlowDirection = FlowDirection.RightToLeft;
            pnlButtons.Height = 40;
            btnCancel.Text = "返回";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnOk.Text = "继续交卷";
            btnOk.DialogResult = DialogResult.OK;
            pnlButtons.Controls.Add(btnCancel);
            pnlButtons.Controls.Add(btnOk);
            Controls.Add(lstFiles);
            Controls.Add(pnlButtons);
            Controls.Add(lblNotice);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            ClientSize = new Size(420, 240);
            StartPosition = FormStartPosition.CenterScreen;
            Name = "FrmNoticeCloe";
            Text = "提示";
            ResumeLayout(false);
        }
    }
}
