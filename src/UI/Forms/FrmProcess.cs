/*
 * Shows a read-only grid with one row per question type of the paper, listing the numbers of the
 * answered and the unanswered questions, each list joined with a full-width comma. The caller
 * reads Commit after the window closes: only the hand-in button sets it, while Back or closing the
 * window leaves it false.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Wellazo.Collections;
using Wellazo.Exams.DataAccess;

namespace Wellazo.Exams.Dratetra.UI.Forms
{
    /// <summary>
    /// The answering progress: per question type, the numbers of the questions answered and of
    /// those not yet answered. In commit mode it also offers to hand in the paper.
    /// </summary>
    public class FrmProcess : Form
    {
        private DataGridView gdProcess;
        private FlowLayoutPanel pnlButtons;
        private Button btnCommit;
        private Button btnBack;

        public FrmProcess(GroupDictionary<QuestionType, Question> paper, bool commitMode)
        {
            InitializeComponent();
            btnCommit.Visible = commitMode;
            foreach (var group in paper)
            {
                // A question counts as answered when it has an answer or is marked done. The next
                // line's filter is the exact negation, so each question falls into exactly one of
                // the two lists.
                var answered = group.Value.Where(q => q.StudentAnswer != null || q.IsDone).Select(q => q.QuestionNo.ToString());
                var unanswered = group.Value.Where(q => q.StudentAnswer == null && !q.IsDone).Select(q => q.QuestionNo.ToString());
                gdProcess.Rows.Add(group.Key.Name, string.Join("，", answered), string.Join("，", unanswered));
            }
        }

        /// <summary>
        /// True once the candidate has chosen to hand in.
        /// </summary>
        public bool Commit { get; private set; }

        private void BtnCommit_Click(object sender, EventArgs e)
        {
            Commit = true;
            Close();
        }

        private void InitializeComponent()
        {
            gdProcess = new DataGridView();
            pnlButtons = new FlowLayoutPanel();
            btnCommit = new Button();
            btnBack = new Button();
            SuspendLayout();
            gdProcess.AllowUserToAddRows = false;
            gdProcess.AllowUserToDeleteRows = false;
            gdProcess.ReadOnly = true;
            gdProcess.RowHeadersVisible = false;
            gdProcess.BackgroundColor = Color.White;
            gdProcess.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            gdProcess.Dock = DockStyle.Fill;
            gdProcess.Name = "gdProcess";
            gdProcess.Columns.Add("colType", "题型");
            gdProcess.Columns.Add("colAnswered", "已答");
            gdProcess.Columns.Add("colUnanswered", "未答");
            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.FlowDirection = FlowDirection.RightToLeft;
            pnlButtons.Height = 40;
            btnBack.Text = "返回";
            btnBack.Name = "btnBack";
            btnBack.Click += (s, e) => Close();
            btnCommit.Text = "确认交卷";
            btnCommit.Name = "btnCommit";
            btnCommit.Click += BtnCommit_Click;
            pnlButtons.Controls.Add(btnBack);
            pnlButtons.Controls.Add(btnCommit);
            Controls.Add(gdProcess);
            Controls.Add(pnlButtons);
            ClientSize = new Size(520, 260);
            StartPosition = FormStartPosition.CenterScreen;
            Name = "FrmProcess";
            Text = "答题情况";
            ResumeLayout(false);
        }
    }
}
