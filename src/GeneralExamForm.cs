/*
 * Runs the exam window for a computer-based exam. The constructor records the student, paper and
 * question groups, unpacks the source archive of each operation-type question into the student's
 * exam folder, and opens a separate exam bar whose time span and commit event this form uses. The
 * embedded operation control reports question-type and question changes, which set the current
 * question that the menu commands act on. While the status is Examing, closing only hides the
 * window; the status turns to AfterExam only after a hand-in commit or a grade-dialog exit, just
 * before the window closes or a login form is shown.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Wellazo.Collections;
using Wellazo.Exams.DataAccess;
using Wellazo.Exams.Dratetra.UI.Forms;
using Wellazo.Windows.Forms;
using Wellazo.Exams.Dratetra.UserControls;
using System.IO;
using System.ComponentModel;
using System.Collections.Generic;
using ZipArchives;
using AppHost;

namespace Wellazo.Exams.Dratetra
{
    public class GeneralExamForm : Form
    {
        public Button CurrentQuestionTypeButton { get; set; }

        /// <summary>
        /// Recomputed from Student on each read, so it follows any Student set after construction.
        /// </summary>
        public string StudentExamPath
        {
            get { return ZipExtractor.GetStudentFolder(Student); }
        }

        public Question CurrentQuestion { get; private set; }

        public PaperSolution Solution { get; private set; }

        public ExamMode ExamMode { get; set; }

        public Student Student { get; set; }

        public EnumExamStatus ExamStatus { get; set; }

        public GroupDictionary<QuestionType, Question> Questions { get; set; }

        /// <summary>
        /// The type picked last in the operation control; StartExam opens the choice dialog for
        /// this group's questions.
        /// </summary>
        QuestionType _currentQuestionType;
        IDictionary<Button, QuestionType> _questionTypeButtons = new Dictionary<Button, QuestionType>();
        Wellazo.Exams.Dratetra.UI.Forms.ExamBarFrm _examBarFrm;

        public void InitliazeQuestionBoard()
        {
        }

        public void GetQuestions(PaperSolution solution = null)
        {
        }
        /// <summary>
        /// 初始化答题界面（上机考试）
        /// </summary>
        /// <param name="papersolution"></param>
        /// <param name="questions"></param>
        /// <param name="student"></param>
        /// <param name="mode"></param>
        /// <param name="setNo"></param>
        public GeneralExamForm(PaperSolution papersolution, GroupDictionary<QuestionType, Question> questions, Student student = null, ExamMode mode = ExamMode.General, int setNo = 0)
        {
            InitializeComponent();
            // Set first, so that until hand-in FormClosing cancels any close and only hides the
            // window.
            ExamStatus = EnumExamStatus.Examing;

            // A missing student falls back to a new Student, and the exam folder is then derived
            // from that default object.
            Student = student ?? new Student();
            Solution = papersolution;
            if (papersolution != null) Text = papersolution.Name;

            ucOperation1.BuildQuestionTypeButtons(Solution, false, true);
            // The menu stays disabled until an operation-type question type is selected in
            // QuestionTypeChange.
            menuStrip1.Enabled = false;
            ucOperation1.QuestionTypeChange += new QuestionTypeEventHandler(ucOperation1_QuestionTypeChange);
            ucOperation1.QuestionChanged += new UserControls.QuestionEventHandler(ucOperation1_QuestionChanged);
            ucOperation1.StartExam += new QuestionTypeEventHandler(ucOperation1_StartExam);
            ucOperation1.StudentExamPath = ZipExtractor.GetStudentFolder(Student);
            ucOperation1.ExtractAll = true; //强制解包

            // The assignment inside the comparison stores mode in ExamMode; the menu is hidden
            // only in Virtual mode.
            menuStrip1.Visible = (ExamMode = mode) != ExamMode.Virtual;

            Questions = questions;
            // First() throws on an empty dictionary, so at least one question group is required;
            // the first group's type is selected.
            ucOperation1.SetQuestionType(questions.First().Key);
            QuestionHelper.InitExamFolder(StudentExamPath);
            foreach (var group in Questions)
            {
                if (group.Key.IsOperationType)
                {
                    foreach (var question in group.Value)
                    {
                        // The returned file names are stored on the question, so each operation
                        // question knows what was unpacked for it.
                        question.FileNames = ZipExtractor.ExtractArchive(question.SourceAttach, StudentExamPath);
                    }
                }
            }

            {
                // The exam bar gets this form and the same question groups; its AfterCommit event
                // is what ends the exam here.
                _examBarFrm = new Wellazo.Exams.Dratetra.UI.Forms.ExamBarFrm(this, Solution, questions, Student, ExamMode, setNo);
                _examBarFrm.Show();
                _examBarFrm.ShowProcess = ExamMode == ExamMode.Virtual;
                _examBarFrm.AfterCommit += new EventHandler(_examBarFrm_AfterCommit);
            }

        }

        void ucOperation1_QuestionChanged(object sender, UserControls.QuestionEventArgs e)
        {
            // The menu acts on the question shown.
            CurrentQuestion = e.Question;
            // The demo item is enabled only when the question's demo file exists on disk, and the
            // collect label follows the Collected flag.
            demoFileMenuItem.Enabled = System.IO.File.Exists(QuestionHelper.DemoFilename(e.Question));
            collectMenuItem.Text = e.Question.Collected ? "取消收藏" : "收藏";
        }


        void ucOperation1_QuestionTypeChange(object sender, QuestionTypeEventArgs e)
        {
            _currentQuestionType = e.QuestionType;
            CurrentQuestionTypeButton = e.Button;
            if (e.QuestionType.IsOperationType)//点开操作题
            {
                ucOperation1.InitQuestionNos(Questions[e.QuestionType]);
                // The group's first question becomes current; for an empty group CurrentQuestion
                // becomes null.
                ucOperation1.ShowQuestion((CurrentQuestion = Questions[e.QuestionType].FirstOrDefault()));
            }

            // For non-operation types the menu is disabled, but CurrentQuestion keeps its previous
            // value.
            menuStrip1.Enabled = _currentQuestionType.IsOperationType;
        }

        void ucOperation1_StartExam(object sender, QuestionTypeEventArgs e)
        {
            // The choice dialog gets the questions of the last selected type and the exam bar's
            // TimeSpan.
            var form = new ChoiceFrm(Questions[_currentQuestionType], ExamMode, null)
            {
                TimeSpan = _examBarFrm.TimeSpan
            };

            // The exam form stays hidden while the modal dialog runs, and the dialog is disposed
            // as soon as it returns.
            Hide();
            form.ShowDialog();
            form.Dispose();
            // The exam is handed in meanwhile when its time runs out, and then stays closed.
            if (ExamStatus == EnumExamStatus.Examing)
            {
                Show();
            }

            // In Virtual mode, entering the exam is disabled after the dialog returns.
            if (ExamMode == ExamMode.Virtual)
            {
                ucOperation1.DisableEnterExam();
            }
        }



        void _examBarFrm_AfterCommit(object sender, EventArgs e)
        {
            // AfterExam must be set before Close, or FormClosing would cancel the close and only
            // hide the form.
            ExamStatus = EnumExamStatus.AfterExam;

            if (ExamMode == ExamMode.Virtual)
            {
                // Virtual mode moves on to a login form for the current paper instead of closing.
                FormHelper.ShowNext(this, new FrmLogin(ExamLauncher.GetCurrentPaper()), false, true, true);
            }
            else
            {
                this.Close();
            }
        }

        private void demoFileMenuItem_Click(object sender, EventArgs e)
        {
            QuestionHelper.PlayDemoFile(CurrentQuestion);
        }

        private void gradeMenuItem_Click(object sender, EventArgs e)
        {
            var grade = new FrmGrade(CurrentQuestion, ExamMode.General, Student);

            FormHelper.ShowTopDialog(grade);
            // On Exit the status changes first, so the closing handler lets both this window and
            // the exam bar close.
            if (grade.Result == FrmGradeResult.Exit)
            {
                ExamStatus = EnumExamStatus.AfterExam;
                if (_examBarFrm != null)
                    _examBarFrm.Close();
                Close();
            }
        }


        private void _NoteMenuItem_Click(object sender, EventArgs e)
        {
            // The menu is enabled only after an operation-type group has set a current question.
            var frm = new NoteFrm(CurrentQuestion.Note);
            FormHelper.ShowTopDialog(frm);
            // Changes are saved to the shared database context only when the note dialog reports
            // edits.
            if (frm.IsModified)
            {
                ExamLauncher.DbContext.SaveChanges();
            }
        }

        #region Form events

        private void GeneralExamForm_FormClosed(object sender, FormClosedEventArgs e)
        {
        }



        private void GeneralExamForm_ForeColorChanged(object sender, EventArgs e)
        {

        }

        private void GeneralExamForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While the exam runs, any close request is cancelled and the window is only hidden;
            // once the status has changed, the close goes through.
            if (ExamStatus == EnumExamStatus.Examing)
            {
                e.Cancel = true;
                Hide();
            }
        }

        private void analyseMenuItem_Click(object sender, EventArgs e)
        {
            var frm = new FrmAnalyse(CurrentQuestion.Analyse);
            FormHelper.ShowTopDialog(frm);
        }

        private void explorerMenuItem_Click(object sender, EventArgs e)
        {
            // The workspace folder under the student's exam folder is created on demand, even when
            // no operation question is current.
            var dir = System.IO.Path.Combine(StudentExamPath, "工作区");
            if (!System.IO.Directory.Exists(dir))
            {
                System.IO.Directory.CreateDirectory(dir);
            }
            if (CurrentQuestion != null && CurrentQuestion.QuestionType.IsOperationType)
            {
                // The answer archive is unpacked into the workspace, and the folder is then opened
                // through the shell.
                ZipExtractor.ExtractArchive(CurrentQuestion.AnswerAttach, dir);
                System.Diagnostics.Process.Start(dir);
            }
        }

        private void _collectMenuItem_Click(object sender, EventArgs e)
        {
            // Toggles the favourite flag, updates the label to match and persists the change at
            // once.
            CurrentQuestion.Collected = !CurrentQuestion.Collected;
            collectMenuItem.Text = CurrentQuestion.Collected ? "取消收藏" : "收藏";
            ExamLauncher.DbContext.SaveChanges();
        }

        private void howToLogin_Click(object sender, EventArgs e)
        {
            // Opens the help PDF from the application folder with its default viewer.
            System.Diagnostics.Process.Start(System.IO.Path.Combine(Application.StartupPath, "yxtj\\", "yxtj.pdf"));
        }
        #endregion

        #region Designer

        private IContainer components;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem demoFileMenuItem;
        private ToolStripMenuItem gradeMenuItem;
        private ToolStripMenuItem noteMenuItem;
        private ToolStripMenuItem analyseMenuItem;
        private ToolStripMenuItem howToLoginMenuItem;
        private ToolStripMenuItem explorerMenuItem;
        private ToolStripMenuItem collectMenuItem;
        private Panel panel1;
        private UCOperation ucOperation1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout: the menu strip sits on top, the operation control fills the
        /// panel below, and the menu click and form close events are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(GeneralExamForm));
            this.menuStrip1 = new MenuStrip();
            this.demoFileMenuItem = new ToolStripMenuItem();
            this.explorerMenuItem = new ToolStripMenuItem();
            this.noteMenuItem = new ToolStripMenuItem();
            this.collectMenuItem = new ToolStripMenuItem();
            this.gradeMenuItem = new ToolStripMenuItem();
            this.analyseMenuItem = new ToolStripMenuItem();
            this.howToLoginMenuItem = new ToolStripMenuItem();
            this.panel1 = new Panel();
            this.ucOperation1 = new UCOperation();
            this.menuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.demoFileMenuItem,
            this.explorerMenuItem,
            this.noteMenuItem,
            this.collectMenuItem,
            this.gradeMenuItem,
            this.analyseMenuItem,
            this.howToLoginMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(784, 25);
            this.menuStrip1.TabIndex = 5;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // demoFileMenuItem
            // 
            this.demoFileMenuItem.Name = "demoFileMenuItem";
            this.demoFileMenuItem.Size = new System.Drawing.Size(85, 21);
            this.demoFileMenuItem.Text = "演示视频";
            this.demoFileMenuItem.Click += new EventHandler(this.demoFileMenuItem_Click);
            // 
            // explorerMenuItem
            // 
            this.explorerMenuItem.Name = "explorerMenuItem";
            this.explorerMenuItem.Size = new System.Drawing.Size(84, 21);
            this.explorerMenuItem.Text = "打开工作区";
            this.explorerMenuItem.Click += new EventHandler(this.explorerMenuItem_Click);
            // 
            // noteMenuItem
            // 
            this.noteMenuItem.Name = "noteMenuItem";
            this.noteMenuItem.Size = new System.Drawing.Size(62, 21);
            this.noteMenuItem.Text = "笔记";
            this.noteMenuItem.Click += new EventHandler(this._NoteMenuItem_Click);
            // 
            // collectMenuItem
            // 
            this.collectMenuItem.Name = "collectMenuItem";
            this.collectMenuItem.Size = new System.Drawing.Size(84, 21);
            this.collectMenuItem.Text = "收藏";
            this.collectMenuItem.Click += new EventHandler(this._collectMenuItem_Click);
            // 
            // gradeMenuItem
            // 
            this.gradeMenuItem.Name = "gradeMenuItem";
            this.gradeMenuItem.Size = new System.Drawing.Size(59, 21);
            this.gradeMenuItem.Text = "评分";
            this.gradeMenuItem.Click += new EventHandler(this.gradeMenuItem_Click);
            // 
            // analyseMenuItem
            // 
            this.analyseMenuItem.Name = "analyseMenuItem";
            this.analyseMenuItem.Size = new System.Drawing.Size(83, 21);
            this.analyseMenuItem.Text = "试题解析";
            this.analyseMenuItem.Click += new EventHandler(this.analyseMenuItem_Click);
            // 
            // howToLoginMenuItem
            // 
            this.howToLoginMenuItem.Name = "howToLoginMenuItem";
            this.howToLoginMenuItem.Size = new System.Drawing.Size(61, 21);
            this.howToLoginMenuItem.Text = "帮助";
            this.howToLoginMenuItem.Click += new EventHandler(this.howToLogin_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ucOperation1);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(784, 536);
            this.panel1.TabIndex = 6;
            // 
            // ucOperation1
            // 
            this.ucOperation1.BuildAllExeButton = true;
            this.ucOperation1.Dock = DockStyle.Fill;
            this.ucOperation1.IsHideOtherQuestionTypeButton = false;
            this.ucOperation1.Location = new System.Drawing.Point(0, 0);
            this.ucOperation1.Name = "ucOperation1";
            this.ucOperation1.Size = new System.Drawing.Size(784, 536);
            this.ucOperation1.StudentExamPath = null;
            this.ucOperation1.TabIndex = 0;
            // 
            // GeneralExamForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.Name = "GeneralExamForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormClosing += new FormClosingEventHandler(this.GeneralExamForm_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.GeneralExamForm_FormClosed);
            this.ForeColorChanged += new EventHandler(this.GeneralExamForm_ForeColorChanged);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
