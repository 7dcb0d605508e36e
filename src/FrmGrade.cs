/*
 * Shows a student's exam results in a WinForms form and grades the questions on a background
 * thread. The constructor fills a grid with one row per question, following the order of the
 * grouped Questions. It keeps the same questions in a flat list, so a grid row index finds its
 * question, and then starts AIGradeProcess. That thread scores operation questions through scorers
 * made by ScoreFactory and scores choice questions by comparing answers. It writes results to the
 * grid and progress bar through Invoke, saves through ExamLauncher.DbContext, then shows the first
 * question and hides the cover label. Back and Exit record a Result and close the form, and
 * closing aborts the thread.
 */
namespace Wellazo.Exams.Dratetra
{
    using Wellazo.Exams.DataAccess;
    using Wellazo.Exams.Dratetra;
    using Wellazo.Exams.Dratetra.Scores;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Wellazo.Collections;
    using Wellazo.DesignPatterns;
    using System.Collections.Generic;
    using System.Threading;
    using System.Linq;
    using AppHost;
    using ZipArchives;

    public class FrmGrade : Form
    {
        private Student _student;
        private int _score;
        private int _totalScore;
        /// <summary>
        /// Flat copy of every question in grid-row order; ReadQuestion maps a selected row index
        /// straight into it.
        /// </summary>
        private readonly IList<Question> source = new List<Question>();
        private IContainer components;
        private Panel panel1;
        private SplitContainer splitContainer1;
        private DataGridView dataGridView1;
        private Label label2;
        private SplitContainer splitContainer2;
        private RichTextBox richTextBoxTitle;
        private SplitContainer splitContainer3;
        private RichTextBox richTextBoxAnswer;
        private Panel panel2;
        private Label label3;
        private Panel panel3;
        private Label label1;
        private Label label4;
        private RichTextBox richTextBoxTrueAnswer;
        private RichTextBox richControl;
        private RichTextBox richTextBoxChoice;
        private Label label6;
        private Label label7;
        private Panel panelButton;
        private Button btnBack;
        private Button btnClose;
        private Button btnDemo;
        private DataGridViewTextBoxColumn 题号;
        private DataGridViewTextBoxColumn 分数;
        private DataGridViewTextBoxColumn 得分;
        private DataGridViewTextBoxColumn 题型;
        private DataGridViewTextBoxColumn 答题;
        private DataGridViewTextBoxColumn 参考答案;
        private Thread gradeThread;//the thread on ai grade

        /// <summary>
        /// Recomputed on each read from the current Student; scorers are created with this folder.
        /// </summary>
        public string StudentExamPath
        {
            get
            {
                return ZipExtractor.GetStudentFolder(Student);
            }
        }

        /// <summary>
        /// 学生
        /// </summary>
        public Student Student
        {
            get
            {
                return _student;
            }
            set
            {
                this._student = value;
            }
        }

        /// <summary>
        /// 学生分数
        /// </summary>
        public int StudentScore
        {
            get
            {
                return _score;
            }
            set
            {
                this._score = value;
            }
        }

        public int TotalScore
        {
            get
            {
                return _totalScore;
            }
            set
            {
                _totalScore = value;
            }
        }

        /// <summary>
        /// Questions grouped by type; the order of the groups and of the questions inside them sets
        /// the grid row order, which AIGradeProcess relies on through idx.
        /// </summary>
        GroupDictionary<QuestionType, Question> Questions { get; set; }

        /// <summary>
        /// Grades one question, out of its own score outside General mode.
        /// </summary>
        public FrmGrade(Question question, ExamMode mode, Student student = null)
            : this(new GroupDictionary<QuestionType, Question> { { question.QuestionType, question } }, student, question.Score, mode)
        {
        }

        /// <summary>
        /// In General mode, score is ignored and the total comes from the score table entry for the
        /// first group's type; otherwise score is the total.
        /// </summary>
        public FrmGrade(GroupDictionary<QuestionType, Question> questions, Student student, int score = 100, ExamMode mode = ExamMode.General)
        {
            this.Student = student;
            if (mode == ExamMode.General)
            {
                //取第一个题型的分数作为总分
                this.TotalScore = (int)ExamLauncher.GetQuestionTypeScores()[questions.FirstOrDefault().Key];
            }
            else
            {
                this.TotalScore = score;
            }
            this.Questions = questions;
            try
            {
                // An ArgumentException during layout setup is shown in a message box and
                // construction continues.
                InitializeComponent();
            }
            catch (ArgumentException e)
            {
                MessageBox.Show(e.Message, "警告 - 判分中", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            if (mode == ExamMode.General)
            {
                // In General mode, Exit is enabled only when there is more than one question type
                // group; in other modes it keeps its designer state, which is enabled.
                btnClose.Enabled = questions.Count > 1;
            }

            // Creates the window handle, so the grading thread can call Invoke before the form is
            // ever visible. (Showing and hiding it instead leaves the later modal dialog disabled
            // under Mono.)
            CreateHandle();
            // Virtual mode offers no way back.
            btnBack.Enabled = mode != ExamMode.Virtual;
            #region 填充数据

            // Rows and source are filled in the same nested order, so row i and source[i] always
            // hold the same question.
            foreach (var item in this.Questions)
            {
                foreach (var q in item.Value)
                {
                    source.Add(q);
                    DataGridViewRow row = new DataGridViewRow();

                    row.Cells.Add(new DataGridViewTextBoxCell());
                    row.Cells[0].Value = q.QuestionNo;

                    row.Cells.Add(new DataGridViewTextBoxCell());
                    row.Cells[1].Value = q.Score;

                    row.Cells.Add(new DataGridViewTextBoxCell());
                    row.Cells[2].Value = q.GradeScore;

                    row.Cells.Add(new DataGridViewTextBoxCell());
                    row.Cells[3].Value = q.QuestionType.Name;

                    // Choice-like types get answer cells; cell 4 lands in the reference-answer
                    // column and cell 5 in the student-answer column, matching the column order
                    // set in InitializeComponent.
                    if (!q.QuestionType.IsOperationType)
                    {

                        row.Cells.Add(new DataGridViewTextBoxCell());
                        // Answer is stored as an integer string and converted for display by
                        // QuestionHelper.
                        row.Cells[4].Value = QuestionHelper.IntAnswerToChar(int.Parse(q.Answer));
                        // The grid shows choice scores right away, answered or not; the grading
                        // thread sets GradeScore for them but never updates their cells.
                        row.Cells[2].Value = (q.Answer == q.StudentAnswer) ? q.Score : 0;

                        // An unanswered question gets no student-answer cell.
                        if (q.StudentAnswer != null)
                        {
                            row.Cells.Add(new DataGridViewTextBoxCell());
                            row.Cells[5].Value = QuestionHelper.IntAnswerToChar(int.Parse(q.StudentAnswer));
                        }
                    }
                    dataGridView1.Rows.Add(row);

                }
            }
            #endregion

            label6.Text = TotalScore.ToString();
            //如果只有一种题型，就隐藏 dataGridView
            if (Questions.Count == 1 && WindowState != FormWindowState.Minimized)
            {
                // The check counts type groups, not questions, so a single group collapses the
                // grid panel even if it holds several questions.
                splitContainer1.SplitterDistance = 0;
            }
            //进度
            gradeThread = new Thread(new ThreadStart(AIGradeProcess)); //Grade quesitons.
            gradeThread.SetApartmentState(ApartmentState.STA);
            // Grading starts while the caller is still showing the form; the cover label stays up
            // until HideGradingCover runs.
            gradeThread.Start();
        }

        /// <summary>
        /// 题目判分
        /// </summary>
        void AIGradeProcess()
        {
            // grade accumulates the total score; idx tracks the grid row of the current question,
            // advancing once per question across all groups.
            int grade = 0, idx = 0;
            foreach (var item in this.Questions)
            {
                if (item.Key.IsOperationType)
                {
                    foreach (var q in item.Value)
                    {
                        // A null scorer takes the skip branch below.
                        var scorer = Singleton<ScoreFactory>.Instance().Create(q.QuestionType.ScoreType, q.QuestionType.WrapperType, StudentExamPath);
                        if (scorer == null)
                        {
                            // With no scorer, this question is left ungraded and adds nothing; the
                            // others are graded and saved.
                            idx++;
                            continue;
                        }

                        string message;
                        // A question score of 0 falls back to its type's table score, e.g. Score 0
                        // with a type score of 10 gives full = 10.
                        var full = (q.Score == 0) ? (decimal)ExamLauncher.GetQuestionTypeScores()[q.QuestionType] : q.Score;
                        // The scorer's decimal result is cast to int, and its message becomes the
                        // question's ErrorMessage.
                        var s = (int)scorer.Score(q.Answer, full, out message);


                        // A full mark stores the count as negative, and a miss makes it positive
                        // and adds one: from 2, a miss gives 3 and a full mark gives -2.
                        q.ErrorTimes = (full == s) ? -Math.Abs(q.ErrorTimes) : Math.Abs(q.ErrorTimes) + 1;
                        q.ExtractionTimes += 1;

                        // Invoke waits for the UI thread, so the lambda reads idx before the
                        // increment below.
                        Invoke(new System.Action(() => { dataGridView1.Rows[idx].Cells[2].Value = s; }));

                        grade += s;
                        q.GradeScore = s;
                        q.LastDateTime = DateTime.Now;
                        q.ErrorMessage = message;
                        idx++;
                    }
                }
                else
                {
                    foreach (var q in item.Value)
                    {
                        // Same rule the constructor used for the choice cells, now stored on the
                        // question.
                        q.GradeScore = (q.Answer == q.StudentAnswer) ? q.Score : 0;
                        grade += q.GradeScore;

                        idx++;
                    }
                }
                //进度
                Invoke(new System.Action(() =>
                {
                    if (Handle != IntPtr.Zero)
                    {
                        // Width grows with the running total after each group, 3.5 pixels per
                        // point: a grade of 20 gives 70.
                        this.panel3.Width = (int)(3.5 * grade);
                    }
                }));
            }
            // All question changes made in the loop are saved in one call once every group is
            // done.
            ExamLauncher.DbContext.SaveChanges();
            this.StudentScore = grade;
            //显示第一题
            Invoke(new System.Action(() =>
            {
                if (Handle != IntPtr.Zero)
                {
                    // Shows the first question of the first group, which is grid row 0.
                    ShowQuestion(this.Questions.First().Value.FirstOrDefault());
                    this.label1.Text = grade.ToString();
                }
            }));
            //停止题目判分，取消黑色遮罩
            Invoke(new System.Action(HideGradingCover));
        }

        /// <summary>
        /// Set only by Back and Exit; a close by other means leaves it at its default.
        /// </summary>
        public FrmGradeResult Result { get; set; }

        void Back(object sender, EventArgs e)
        {
            Result = FrmGradeResult.Back;
            this.Close();
        }

        void Exit(object sender, EventArgs e)
        {
            if (gradeThread != null) gradeThread.Abort();
            Result = FrmGradeResult.Exit;
            this.Close();
        }

        void FrmGradeClosing(object sender, FormClosingEventArgs e)
        {
            // Any close, including Back, aborts the grading thread if it was started.
            if (gradeThread != null) gradeThread.Abort();
        }

        void ShowQuestion(Question question)
        {
            richTextBoxTitle.Rtf = question.Title;
            richTextBoxAnswer.SelectionColor = Color.Black;
            if (question.QuestionType.IsOperationType)
            {
                // Operation questions show their analysis in the answer box and the scorer's
                // message below.
                richTextBoxAnswer.Rtf = question.Analyse;
                // The font is made once, not on every selection.
                if (richControl.Font.Size != 14)
                {
                    richControl.Font = new Font(new FontFamily("微软雅黑"), 14);
                }
                richControl.Text = question.ErrorMessage;
            }
            else
            {
                // The hidden choice and true-answer boxes are filled by QuestionHelper, and their
                // RTF is copied into the visible answer box.
                richTextBoxChoice.Rtf = "";
                QuestionHelper.BuildChoiceItemRichTextBox(question, richTextBoxChoice, richTextBoxTrueAnswer);
                richTextBoxAnswer.Rtf = richTextBoxChoice.ReadRtf();
                richControl.Rtf = question.Analyse;
            }

            // The demo button needs an operation question with an existing demo file; Tag carries
            // the question to Demo.
            btnDemo.Enabled = question.QuestionType.IsOperationType && System.IO.File.Exists(QuestionHelper.DemoFilename(question));
            btnDemo.Tag = question;
        }

        void ReadQuestion(object sender, EventArgs e)
        {
            // With several cells selected, each one's question is shown in turn and the last one
            // stays on screen.
            foreach (DataGridViewTextBoxCell cell in dataGridView1.SelectedCells)
            {
                var question = source[cell.RowIndex];
                ShowQuestion(question);
            }
        }

        void Demo(object sender, EventArgs e)
        {
            QuestionHelper.PlayDemoFile(btnDemo.Tag as Question);
        }
        /// <summary>
        /// Process Student Answer Shortcut Key
        /// </summary>
        void BlockShortcutKey(object sender, KeyEventArgs e)
        {
            // Matches Ctrl+C, and V or A with or without modifiers.
            if ((e.Control && e.KeyCode == Keys.C) || e.KeyCode == Keys.V
                || e.KeyCode == Keys.A)
            {
                // Lets the form's own KeyDown handling see the key, then marks it handled so the
                // rich text box ignores it.
                base.OnKeyDown(e);
                e.Handled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout; label7 is added to Controls first, so it sits in front as a full-form
        /// cover while the form has no border.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmGrade));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            this.panel1 = new Panel();
            this.panelButton = new Panel();
            this.btnClose = new Button();
            this.btnBack = new Button();
            this.btnDemo = new Button();
            this.panel2 = new Panel();
            this.label6 = new Label();
            this.label1 = new Label();
            this.panel3 = new Panel();
            this.label3 = new Label();
            this.label4 = new Label();
            this.splitContainer1 = new SplitContainer();
            this.dataGridView1 = new DataGridView();
            this.题号 = new DataGridViewTextBoxColumn();
            this.分数 = new DataGridViewTextBoxColumn();
            this.得分 = new DataGridViewTextBoxColumn();
            this.题型 = new DataGridViewTextBoxColumn();
            this.答题 = new DataGridViewTextBoxColumn();
            this.参考答案 = new DataGridViewTextBoxColumn();
            this.label2 = new Label();
            this.splitContainer2 = new SplitContainer();
            this.richTextBoxChoice = new RichTextBox();
            this.richTextBoxTitle = new RichTextBox();
            this.splitContainer3 = new SplitContainer();
            this.richTextBoxTrueAnswer = new RichTextBox();
            this.richTextBoxAnswer = new RichTextBox();
            this.richControl = new RichTextBox();
            this.label7 = new Label();
            this.panel1.SuspendLayout();
            this.panelButton.SuspendLayout();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)this.splitContainer1).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((ISupportInitialize)this.dataGridView1).BeginInit();
            ((ISupportInitialize)this.splitContainer2).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((ISupportInitialize)this.splitContainer3).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.SuspendLayout();

            this.panel1.Controls.Add(this.panelButton);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 534);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1006, 42);
            this.panel1.TabIndex = 1;

            this.panelButton.Controls.Add(this.btnClose);
            this.panelButton.Controls.Add(this.btnBack);
            this.panelButton.Controls.Add(this.btnDemo);
            this.panelButton.Dock = DockStyle.Right;
            this.panelButton.Location = new Point(728, 0);
            this.panelButton.Name = "panelButton";
            this.panelButton.Size = new Size(278, 42);
            this.panelButton.TabIndex = 4;

            this.btnClose.Location = new Point(177, 11);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "退出";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.Exit);

            this.btnBack.Location = new Point(96, 11);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new Size(75, 23);
            this.btnBack.TabIndex = 4;
            this.btnBack.Text = "返回";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new EventHandler(this.Back);

            this.btnDemo.Enabled = false;
            this.btnDemo.Location = new Point(15, 11);
            this.btnDemo.Name = "btnDemo";
            this.btnDemo.Size = new Size(75, 23);
            this.btnDemo.TabIndex = 3;
            this.btnDemo.Text = "演示过程";
            this.btnDemo.UseVisualStyleBackColor = true;
            this.btnDemo.Click += new EventHandler(this.Demo);

            this.panel2.BackColor = Color.Transparent;
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Dock = DockStyle.Left;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(393, 42);
            this.panel2.TabIndex = 3;

            this.label6.AutoSize = true;
            this.label6.Font = new Font("微软雅黑", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.label6.ForeColor = Color.Black;
            this.label6.Location = new Point(246, 16);
            this.label6.Name = "label6";
            this.label6.Size = new Size(12, 12);
            this.label6.TabIndex = 5;
            this.label6.Text = "0";

            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(47, 16);
            this.label1.Name = "label1";
            this.label1.Size = new Size(12, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "0";

            this.panel3.BackgroundImage = (Image)resources.GetObject("panel3.BackgroundImage");
            this.panel3.Location = new Point(14, 54);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(0, 24);
            this.panel3.TabIndex = 3;

            this.label3.AutoSize = true;
            this.label3.Font = new Font("微软雅黑", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.label3.ForeColor = Color.Black;
            this.label3.Location = new Point(209, 16);
            this.label3.Name = "label3";
            this.label3.Size = new Size(44, 12);
            this.label3.TabIndex = 1;
            this.label3.Text = "分数:0";

            this.label4.AutoSize = true;
            this.label4.Font = new Font("微软雅黑", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.label4.ForeColor = Color.Black;
            this.label4.Location = new Point(12, 16);
            this.label4.Name = "label4";
            this.label4.Size = new Size(44, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "进度：";

            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";

            this.splitContainer1.Panel1.Controls.Add(this.dataGridView1);
            this.splitContainer1.Panel1.Controls.Add(this.label2);
            this.splitContainer1.Panel1MinSize = 0;

            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new Size(1002, 534);
            this.splitContainer1.SplitterDistance = 368;
            this.splitContainer1.TabIndex = 2;

            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;

            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeight = 35;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] { this.题号, this.分数, this.得分, this.题型, this.参考答案, this.答题 });

            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Location = new Point(0, 12);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;

            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = SystemColors.Control;
            dataGridViewCellStyle3.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new Size(368, 522);
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.SelectionChanged += new EventHandler(this.ReadQuestion);


            this.题号.HeaderText = "题号";
            this.题号.Name = "题号";
            this.题号.ReadOnly = true;
            this.题号.SortMode = DataGridViewColumnSortMode.NotSortable;


            this.分数.HeaderText = "分数";
            this.分数.Name = "分数";
            this.分数.ReadOnly = true;
            this.分数.SortMode = DataGridViewColumnSortMode.NotSortable;

            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.得分.DefaultCellStyle = dataGridViewCellStyle4;
            this.得分.HeaderText = "得分";
            this.得分.Name = "得分";
            this.得分.ReadOnly = true;
            this.得分.SortMode = DataGridViewColumnSortMode.NotSortable;

            this.题型.HeaderText = "题型";
            this.题型.Name = "题型";
            this.题型.ReadOnly = true;
            this.题型.SortMode = DataGridViewColumnSortMode.NotSortable;

            this.答题.HeaderText = "答题";
            this.答题.Name = "答题";
            this.答题.ReadOnly = true;
            this.答题.SortMode = DataGridViewColumnSortMode.NotSortable;

            this.参考答案.HeaderText = "参考答案";
            this.参考答案.Name = "参考答案";
            this.参考答案.ReadOnly = true;
            this.参考答案.SortMode = DataGridViewColumnSortMode.NotSortable;

            this.label2.AutoSize = true;
            this.label2.Dock = DockStyle.Top;
            this.label2.Location = new Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(65, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "题目列表";

            this.splitContainer2.Dock = DockStyle.Fill;
            this.splitContainer2.Location = new Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = Orientation.Horizontal;

            this.splitContainer2.Panel1.Controls.Add(this.richTextBoxChoice);
            this.splitContainer2.Panel1.Controls.Add(this.richTextBoxTitle);

            this.splitContainer2.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer2.Size = new Size(630, 534);
            this.splitContainer2.SplitterDistance = 222;
            this.splitContainer2.SplitterWidth = 1;
            this.splitContainer2.TabIndex = 0;

            this.richTextBoxChoice.Enabled = false;
            this.richTextBoxChoice.Location = new Point(52, 138);
            this.richTextBoxChoice.Name = "richTextBoxChoice";
            this.richTextBoxChoice.Size = new Size(100, 96);
            this.richTextBoxChoice.TabIndex = 1;
            this.richTextBoxChoice.Text = "";
            this.richTextBoxChoice.Visible = false;

            this.richTextBoxTitle.BorderStyle = BorderStyle.FixedSingle;
            this.richTextBoxTitle.DetectUrls = false;
            this.richTextBoxTitle.Dock = DockStyle.Fill;
            this.richTextBoxTitle.Location = new Point(0, 0);
            this.richTextBoxTitle.Name = "richTextBoxTitle";
            this.richTextBoxTitle.ReadOnly = true;
            this.richTextBoxTitle.Size = new Size(630, 222);
            this.richTextBoxTitle.TabIndex = 0;
            this.richTextBoxTitle.Text = "";
            this.richTextBoxTitle.KeyDown += new KeyEventHandler(this.BlockShortcutKey);

            this.splitContainer3.Dock = DockStyle.Fill;
            this.splitContainer3.Location = new Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = Orientation.Horizontal;

            this.splitContainer3.Panel1.Controls.Add(this.richTextBoxTrueAnswer);
            this.splitContainer3.Panel1.Controls.Add(this.richTextBoxAnswer);

            this.splitContainer3.Panel2.Controls.Add(this.richControl);
            this.splitContainer3.Size = new Size(630, 311);
            this.splitContainer3.SplitterDistance = 172;
            this.splitContainer3.SplitterWidth = 1;
            this.splitContainer3.TabIndex = 0;

            this.richTextBoxTrueAnswer.Location = new Point(41, 110);
            this.richTextBoxTrueAnswer.Name = "richTextBoxTrueAnswer";
            this.richTextBoxTrueAnswer.Size = new Size(100, 96);
            this.richTextBoxTrueAnswer.TabIndex = 2;
            this.richTextBoxTrueAnswer.Text = "";
            this.richTextBoxTrueAnswer.Visible = false;

            this.richTextBoxAnswer.BorderStyle = BorderStyle.FixedSingle;
            this.richTextBoxAnswer.DetectUrls = false;
            this.richTextBoxAnswer.Dock = DockStyle.Fill;
            this.richTextBoxAnswer.Location = new Point(0, 0);
            this.richTextBoxAnswer.Name = "richTextBoxAnswer";
            this.richTextBoxAnswer.ReadOnly = true;
            this.richTextBoxAnswer.Size = new Size(630, 172);
            this.richTextBoxAnswer.TabIndex = 1;
            this.richTextBoxAnswer.Text = "";
            this.richTextBoxAnswer.KeyDown += new KeyEventHandler(this.BlockShortcutKey);

            this.richControl.BorderStyle = BorderStyle.FixedSingle;
            this.richControl.Dock = DockStyle.Fill;
            this.richControl.Location = new Point(0, 0);
            this.richControl.Name = "richControl";
            this.richControl.ReadOnly = true;
            this.richControl.Size = new Size(630, 138);
            this.richControl.TabIndex = 1;
            this.richControl.Text = "";
            this.richControl.KeyDown += new KeyEventHandler(this.BlockShortcutKey);


            this.label7.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.label7.BackColor = SystemColors.ActiveCaptionText;
            this.label7.Font = new Font("黑体", 24f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.label7.ForeColor = Color.White;
            this.label7.Location = new Point(0, 0);
            this.label7.Name = "label7";
            this.label7.Size = new Size(1002, 576);
            this.label7.TabIndex = 6;
            this.label7.Text = "计算机评卷";
            this.label7.TextAlign = ContentAlignment.MiddleCenter;

            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1002, 576);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmGrade";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "答题结果";
            this.WindowState = FormWindowState.Maximized;
            this.FormClosing += new FormClosingEventHandler(this.FrmGradeClosing);

            this.panel1.ResumeLayout(false);
            this.panelButton.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)this.splitContainer1).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((ISupportInitialize)this.dataGridView1).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((ISupportInitialize)this.splitContainer2).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((ISupportInitialize)this.splitContainer3).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        void HideGradingCover()
        {
            // Removes the cover and gives the form a resizable border once grading has finished.
            label7.Visible = false;
            FormBorderStyle = FormBorderStyle.Sizable;
        }

    }
}
