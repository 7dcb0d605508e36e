/*
 * A borderless bar sits across the top of the screen beside a separate answer form and shows the
 * solution name, the student, a running time and the action buttons. A one-second timer counts
 * down from the solution's time span in Virtual mode, where reaching zero starts submission, and
 * counts up in every other mode. Submission stops the timer and goes through several gates: locked
 * files in the student's answer folder, a commit check in Virtual mode, and a Yes/No/Cancel
 * prompt. A Yes opens grading, and an Exit from grading records an ExamHistory in Virtual and
 * General modes, closes the bar and raises AfterCommit. Every path that backs out of submission
 * restarts the timer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using Wellazo;
using Wellazo.Exams;
using Wellazo.Exams.DataAccess;
using Wellazo.Collections;
using Wellazo.Exams.Dratetra.UI.Forms.Views;
using Virtual.OE;
using Wellazo.Windows;

namespace Wellazo.Exams.Dratetra.UI.Forms
{
    public class ExamBarFrm : Form
    {
        /// <summary>
        /// Raised after the bar closes, both on the No answer and after grading ends with Exit;
        /// sender is whatever started btnSure_Click, the button or the timer.
        /// </summary>
        public event EventHandler AfterCommit;
        /// <summary>
        /// Only read when building the ExamHistory record, as its SetNo.
        /// </summary>
        private int Setno { get; set; }
        public Student Student { get; set; }
        /// <summary>
        /// 存放学员答卷的路径
        /// 学生答卷路径，一位学员只有一个
        /// </summary>
        public string StudentExamPath
        {
            get
            {
                // Computed from the current Student on every read, so it follows any later change
                // of Student.
                return ZipArchives.ZipExtractor.GetStudentFolder(this.Student);
            }
        }
        /// <summary>
        /// 当前的作答窗口
        /// </summary>
        private Form ExamForm { get; set; }
        /// <summary>
        /// 显示处理问题板
        /// </summary>
        public bool ShowProcess
        {
            // Shows or hides the 处理问题 button that opens FrmProcess without a commit check.
            get
            {
                return this.btndealissues.Visible;
            }
            set
            {
                this.btndealissues.Visible = value;
            }
        }
        /// <summary>
        /// The bar over one practised question, without a student.
        /// </summary>
        public ExamBarFrm(Form examform, PaperSolution solution, Question question)
            : this(examform, solution, new GroupDictionary<QuestionType, Question> { { question.QuestionType, question } }, null, ExamMode.Excise)
        {
        }

        public ExamBarFrm(Form examform, PaperSolution solution, GroupDictionary<QuestionType, Question> questions, Student student, ExamMode mode = ExamMode.General, int setno = 0)
        {
            // Provisional value; the real start value is set further down, once ExamMode is known
            // and before the timer starts.
            this.TimeSpan = new TimeSpan(0);
            Setno = setno;
            ExamForm = examform;
            //考题内容
            this.Paper = questions;
            this.ExamMode = mode;
            // Controls are created here, so the label writes and ShowProcess only work after this
            // call.
            InitializeComponent();
            // Keeps the view button's caption in step when other code hides or shows the answer
            // form, as submission does.
            examform.VisibleChanged += Examform_VisibleChanged;
            lbSolutionName.Text = solution.Name;
            // Student is stored even when null; the passport and name labels then keep their
            // placeholder text.
            if ((this.Student = student) != null)
            {
                lbPassport.Text = student.Passport;
                lbStudentName.Text = student.Name;
            }
            //窗体位置
            this.Width = Screen.PrimaryScreen.WorkingArea.Width * 9 / 10;
            // Centres the bar at the top edge: for a 1920-pixel working width, Width is 1728 and X
            // is 960 - 864 = 96.
            this.DesktopLocation = new Point(Screen.PrimaryScreen.WorkingArea.Width / 2 - this.Width / 2, 0);
            // Virtual mode counts down from solution.ExamTimeSpan seconds, e.g. 5400 gives
            // 1:30:00; every other mode starts at zero and counts up.
            this.TimeSpan = (this.ExamMode == ExamMode.Virtual) ? new TimeSpan(0, 0, solution.ExamTimeSpan) : new TimeSpan(0);
            //创建答卷文件位置
            if (!Directory.Exists(StudentExamPath.WPath()))
            {
                Directory.CreateDirectory(StudentExamPath.WPath());
            }
            // Ticks every 1000 ms, so each tick is one second of exam time.
            tmrTimer.Start();
        }

        /// <summary>
        /// 考卷
        /// </summary>
        private GroupDictionary<QuestionType, Question> Paper { get; set; }
        /// <summary>
        /// 考试模式
        /// </summary>
        private ExamMode ExamMode { get; set; }
        /// <summary>
        /// 考试时间
        /// </summary>
        public TimeSpan TimeSpan { get; set; }


        /// <summary>
        /// Any file that cannot be opened for reading is treated as still held open. The path
        /// argument only filters by a case-insensitive prefix. Enumeration always covers the top
        /// level of StudentExamPath. Keys are full file paths and values are always null. An empty
        /// folder or no locked file gives an empty dictionary.
        /// </summary>
        public IDictionary<string, Process> CheckFile(string path)
        {
            var processFile = new Dictionary<string, Process>();
            var files = Directory.EnumerateFiles(this.StudentExamPath);
            foreach (string file in files)
            {
                try
                {
                    // A successful open means the file is free; the bare catch counts every
                    // exception as locked.
                    using (FileStream fileStream = File.OpenRead(file))
                    {
                        fileStream.Close();
                    }
                }
                catch
                {
                    // Files whose path contains EntityConfig.Backup are skipped here, which keeps
                    // backup packs out of the list.
                    if (file.ToUpper().StartsWith(path.ToUpper()))
                    {
                        //不检查压缩包，压包在另一个地方检查
                        if (file.IndexOf(EntityConfig.Backup) < 0)
                        {
                            processFile.Add(file, null);
                        }
                    }
                }
            }
            return processFile;
        }

        /// <summary>
        /// 检查压缩包是否关闭
        /// </summary>
        /// <returns></returns>
        private bool CheckPackFIle()
        {
            // With nothing locked, submission goes on at once; otherwise FrmNoticeCloe lists the
            // files and only an OK result lets it continue.
            var processFileNameCollection = CheckFile(this.StudentExamPath);
            if (processFileNameCollection.Count == 0)
            {
                return true;
            }
            using (var frm = new FrmNoticeCloe(processFileNameCollection))
            {
                return frm.ShowDialog() == DialogResult.OK;
            }

        }

        /// <summary>
        /// 倒计时完成事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSure_Click(object sender, EventArgs e)
        {
            // Stopped first so the countdown cannot tick, or start another submission, while modal
            // dialogs are open.
            this.tmrTimer.Stop();
            if (!this.CheckPackFIle())
            {
                //倒计时继续
                this.tmrTimer.Start();
                return;
            }
            DialogResult result;
            if (this.ExamMode == ExamMode.Virtual)
            {
                // In Virtual mode FrmProcess runs with true, and submission goes on only when its
                // Commit is set afterwards.
                using (FrmProcess process = new FrmProcess(Paper, true))
                {
                    process.ShowDialog();
                    if (!process.Commit)
                    {
                        this.tmrTimer.Start();
                        return;
                    }
                }
            }

            // Yes continues to grading, No closes without grading, Cancel resumes the exam; the
            // same prompt appears whether the button or the countdown called.
            result = MessageBox.Show("考试时间到，确定提交试卷？\r\n（提交后下次若要继续答题，要通过管理员才能打开！）", "提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            if (result == DialogResult.No)
            {
                // No path: the bar closes and the mail form is closed, but no grade is shown and
                // no history is saved.
                this.Close();
                //当前是OE考试，关闭邮箱程序
                if (FrmOEMain.MailFrm != null)
                {
                    FrmOEMain.MailFrm.Close();
                }
                //调用关闭窗体事件
                if (AfterCommit != null)
                {
                    AfterCommit(sender, e);
                }

                return;
            }
            else if (result == DialogResult.Cancel)
            {
                //倒计时继续
                this.tmrTimer.Start();
                // Shows the answer form again, which may have been hidden by the view button.
                this.ExamForm.Show();
                return;
            }
            //当前是OE考试，关闭邮箱程序
            if (FrmOEMain.MailFrm != null)
            {
                FrmOEMain.MailFrm.Close();
            }
            // The answer form is hidden while grading is open and shown again if grading ends with
            // any result other than Exit.
            using (FrmGrade frmGrade = new FrmGrade(Paper, this.Student, 100, ExamMode))
            {
                this.ExamForm.Hide();
                frmGrade.ShowDialog();
                if (frmGrade.Result == FrmGradeResult.Exit)
                {
                    //保存答题情况
                    if (this.ExamMode == ExamMode.Virtual || this.ExamMode == ExamMode.General)
                    {
                        // Only Virtual and General modes write a history row; other modes, such as
                        // the practice bar, skip it.
                        ExamHistory history = new ExamHistory
                        {
                            ExamTimes = (int)(this.ExamMode == ExamMode.Virtual ? AppHost.ExamLauncher.GetCurrentPaper().ExamTimeSpan - this.TimeSpan.TotalSeconds : this.TimeSpan.TotalSeconds),//考试时间
                            LastExamTime = DateTime.Now,//上次答题时间
                            VirtualExam = this.ExamMode == ExamMode.Virtual,
                            SetNo = Setno,
                            TotalScore = frmGrade.TotalScore,
                            LastScore = frmGrade.StudentScore
                        };
                        AppHost.ExamLauncher.DbContext.ExamHistory.Add(history);
                        // The row is saved before the bar closes and AfterCommit runs.
                        AppHost.ExamLauncher.DbContext.SaveChanges();
                    }
                    this.Close();
                    //调用关闭窗体事件
                    if (AfterCommit != null)
                    {
                        AfterCommit(sender, e);
                    }
                }
                else
                {
                    //倒计时继续
                    this.tmrTimer.Start();
                    this.ExamForm.Show();
                }
            }


        }

        /// <summary>
        /// 倒计时每一秒钟执行的方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tmrTimer_Tick(object sender, EventArgs e)
        {
            // Every tick ends by redrawing lbTime with the hours folded into minutes, so 1:05:09
            // shows as 65:09 in both modes.
            if (this.ExamMode == ExamMode.Virtual)
            {
                // Countdown step, which stops at zero. At zero, submission starts automatically
                // with the timer as sender, and again on the next tick after a Cancel.
                if (this.TimeSpan.TotalSeconds > 0)
                {
                    // The guard keeps the countdown from going below zero, so the equality test
                    // below still matches on later ticks.
                    this.TimeSpan -= new TimeSpan(0, 0, 1);
                }
                if (this.TimeSpan.TotalSeconds == 0)
                {
                    tmrTimer.Stop();
                    btnSure_Click(tmrTimer, e);
                }
            }
            else
            {
                // Count-up for every mode except Virtual; nothing stops it.
                this.TimeSpan += new TimeSpan(0, 0, 1);
            }
            //每一秒钟改变对应的显示时间样式
            lbTime.Text = string.Format("制卷用时:{0}:{1}", (this.TimeSpan.Hours * 60 + this.TimeSpan.Minutes).ToString("00"), this.TimeSpan.Seconds.ToString("00"));
        }

        /// <summary>
        /// 查看题目按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnViewExam_Click(object sender, EventArgs e)
        {
            // Assumes the sender is a Button; the caption shows the action the next click will
            // take.
            this.ExamForm.Visible = !this.ExamForm.Visible;
            (sender as System.Windows.Forms.Button).Text = (this.ExamForm.Visible ? "隐藏" : "查看") + "题目";
        }

        private void Examform_VisibleChanged(object sender, EventArgs e)
        {
            this.btnViewExam.Text = (this.ExamForm.Visible ? "隐藏" : "查看") + "题目";
        }

        /// <summary>
        /// 打开作卷路径按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOpenFolder_Click(object sender, EventArgs e)
        {
            // The folder is created if it is missing, so the shell always has a folder to open.
            if (!Directory.Exists(this.StudentExamPath))
            {
                Directory.CreateDirectory(this.StudentExamPath);
            }
            Process.Start(this.StudentExamPath);
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Opens the local help page through the shell.
            System.Diagnostics.Process.Start(Path.Combine(System.Windows.Forms.Application.StartupPath, "Error", "Tree.htm"));

        }

        private void btndealissues_Click(object sender, EventArgs e)
        {
            // Opened with false and its result ignored, so this never starts or blocks submission.
            using (var form = new FrmProcess(Paper, false))
            {
                form.ShowDialog();
            }

        }

        /// <summary>
        /// Holds the timer, so Dispose below also disposes it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer tmrTimer;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Panel panelLeft;
        private System.Windows.Forms.Panel panelContent;
        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Label lbSolutionName;
        private System.Windows.Forms.Panel panelRight;
        private System.Windows.Forms.Label lbPassport;
        private System.Windows.Forms.PictureBox picClock;
        private System.Windows.Forms.Label lbTime;
        private System.Windows.Forms.Button btnOpenFolder;
        private System.Windows.Forms.Button btnViewExam;
        private System.Windows.Forms.Button btndealissues;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Button btnSure;
        private System.Windows.Forms.Label lbStudentName;
        private System.Windows.Forms.PictureBox picStudent;
        private System.Windows.Forms.FlowLayoutPanel flpButtons;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The buttons are added to a right-to-left flow panel, so btnSure, added first, sits at
        /// the right edge, followed leftward by help, view, issues and open folder.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExamBarFrm));
            this.tmrTimer = new System.Windows.Forms.Timer(this.components);
            this.panelMain = new System.Windows.Forms.Panel();
            this.panelContent = new System.Windows.Forms.Panel();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.lbSolutionName = new System.Windows.Forms.Label();
            this.panelRight = new System.Windows.Forms.Panel();
            this.picStudent = new System.Windows.Forms.PictureBox();
            this.lbStudentName = new System.Windows.Forms.Label();
            this.lbPassport = new System.Windows.Forms.Label();
            this.picClock = new System.Windows.Forms.PictureBox();
            this.lbTime = new System.Windows.Forms.Label();
            this.btnOpenFolder = new System.Windows.Forms.Button();
            this.btnViewExam = new System.Windows.Forms.Button();
            this.btndealissues = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnSure = new System.Windows.Forms.Button();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.flpButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.panelMain.SuspendLayout();
            this.panelContent.SuspendLayout();
            this.panelTitle.SuspendLayout();
            this.panelRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStudent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClock)).BeginInit();
            this.flpButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tmrTimer
            // 
            this.tmrTimer.Interval = 1000;
            this.tmrTimer.Tick += new System.EventHandler(this.tmrTimer_Tick);
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.Color.FromArgb(77, 94, 122);
            this.panelMain.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelMain.BackgroundImage")));
            this.panelMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panelMain.Controls.Add(this.panelContent);
            this.panelMain.Controls.Add(this.panelLeft);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(8, 7);
            this.panelMain.Margin = new System.Windows.Forms.Padding(0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(1269, 34);
            this.panelMain.TabIndex = 0;
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.panelTitle);
            this.panelContent.Controls.Add(this.panelRight);
            this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContent.Location = new System.Drawing.Point(72, 0);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(1197, 34);
            this.panelContent.TabIndex = 13;
            // 
            // panelTitle
            // 
            this.panelTitle.Controls.Add(this.lbSolutionName);
            this.panelTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTitle.Location = new System.Drawing.Point(0, 0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(352, 34);
            this.panelTitle.TabIndex = 5;
            // 
            // lbSolutionName
            // 
            this.lbSolutionName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbSolutionName.Location = new System.Drawing.Point(0, 0);
            this.lbSolutionName.Name = "lbSolutionName";
            this.lbSolutionName.Size = new System.Drawing.Size(352, 34);
            this.lbSolutionName.TabIndex = 7;
            this.lbSolutionName.Text = "试卷方案";
            this.lbSolutionName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelRight
            // 
            this.panelRight.Controls.Add(this.picStudent);
            this.panelRight.Controls.Add(this.lbStudentName);
            this.panelRight.Controls.Add(this.lbPassport);
            this.panelRight.Controls.Add(this.picClock);
            this.panelRight.Controls.Add(this.lbTime);
            this.panelRight.Controls.Add(this.flpButtons);
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelRight.Location = new System.Drawing.Point(352, 0);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(845, 34);
            this.panelRight.TabIndex = 3;
            // 
            // picStudent
            // 
            this.picStudent.Image = ((System.Drawing.Image)(resources.GetObject("picStudent.Image")));
            this.picStudent.Location = new System.Drawing.Point(15, 3);
            this.picStudent.Name = "picStudent";
            this.picStudent.Size = new System.Drawing.Size(38, 31);
            this.picStudent.TabIndex = 16;
            this.picStudent.TabStop = false;
            // 
            // lbStudentName
            // 
            this.lbStudentName.AutoSize = true;
            this.lbStudentName.Location = new System.Drawing.Point(192, 12);
            this.lbStudentName.Name = "lbStudentName";
            this.lbStudentName.Size = new System.Drawing.Size(52, 12);
            this.lbStudentName.TabIndex = 15;
            this.lbStudentName.Text = "学员姓名";
            // 
            // lbPassport
            // 
            this.lbPassport.AutoSize = true;
            this.lbPassport.Location = new System.Drawing.Point(55, 12);
            this.lbPassport.Name = "lbPassport";
            this.lbPassport.Size = new System.Drawing.Size(131, 12);
            this.lbPassport.TabIndex = 14;
            this.lbPassport.Text = "准考证号";
            // 
            // picClock
            // 
            this.picClock.Image = ((System.Drawing.Image)(resources.GetObject("picClock.Image")));
            this.picClock.Location = new System.Drawing.Point(267, 4);
            this.picClock.Name = "picClock";
            this.picClock.Size = new System.Drawing.Size(35, 31);
            this.picClock.TabIndex = 13;
            this.picClock.TabStop = false;
            // 
            // lbTime
            // 
            this.lbTime.AutoSize = true;
            this.lbTime.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTime.Location = new System.Drawing.Point(305, 10);
            this.lbTime.Name = "lbTime";
            this.lbTime.Size = new System.Drawing.Size(0, 14);
            this.lbTime.TabIndex = 13;
            // 
            // btnOpenFolder
            // 
            this.btnOpenFolder.BackColor = System.Drawing.Color.FromArgb(0, 175, 242);
            this.btnOpenFolder.FlatAppearance.BorderSize = 0;
            this.btnOpenFolder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpenFolder.Location = new System.Drawing.Point(60, 3);
            this.btnOpenFolder.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.btnOpenFolder.Name = "btnOpenFolder";
            this.btnOpenFolder.Size = new System.Drawing.Size(93, 28);
            this.btnOpenFolder.TabIndex = 12;
            this.btnOpenFolder.Text = "打开文件夹";
            this.btnOpenFolder.UseVisualStyleBackColor = false;
            this.btnOpenFolder.Click += new System.EventHandler(this.btnOpenFolder_Click);
            // 
            // btnViewExam
            // 
            this.btnViewExam.BackColor = System.Drawing.Color.FromArgb(0, 175, 242);
            this.btnViewExam.FlatAppearance.BorderSize = 0;
            this.btnViewExam.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(45, 163, 89);
            this.btnViewExam.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnViewExam.Location = new System.Drawing.Point(250, 3);
            this.btnViewExam.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.btnViewExam.Name = "btnViewExam";
            this.btnViewExam.Size = new System.Drawing.Size(93, 28);
            this.btnViewExam.TabIndex = 11;
            this.btnViewExam.Text = "隐藏题目";
            this.btnViewExam.UseVisualStyleBackColor = false;
            this.btnViewExam.Click += new System.EventHandler(this.btnViewExam_Click);
            // 
            // btndealissues
            // 
            this.btndealissues.BackColor = System.Drawing.Color.FromArgb(0, 175, 242);
            this.btndealissues.FlatAppearance.BorderSize = 0;
            this.btndealissues.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(45, 163, 89);
            this.btndealissues.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btndealissues.Location = new System.Drawing.Point(155, 3);
            this.btndealissues.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.btndealissues.Name = "btndealissues";
            this.btndealissues.Size = new System.Drawing.Size(93, 28);
            this.btndealissues.TabIndex = 10;
            this.btndealissues.Text = "处理问题";
            this.btndealissues.UseVisualStyleBackColor = false;
            this.btndealissues.Click += new System.EventHandler(this.btndealissues_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.BackColor = System.Drawing.Color.FromArgb(0, 175, 242);
            this.btnHelp.FlatAppearance.BorderSize = 0;
            this.btnHelp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(45, 163, 89);
            this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHelp.Location = new System.Drawing.Point(345, 3);
            this.btnHelp.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(93, 28);
            this.btnHelp.TabIndex = 9;
            this.btnHelp.Text = "帮助";
            this.btnHelp.UseVisualStyleBackColor = false;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnSure
            // 
            this.btnSure.BackColor = System.Drawing.Color.FromArgb(0, 175, 242);
            this.btnSure.FlatAppearance.BorderSize = 0;
            this.btnSure.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(45, 163, 89);
            this.btnSure.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSure.Location = new System.Drawing.Point(440, 3);
            this.btnSure.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.btnSure.Name = "btnSure";
            this.btnSure.Size = new System.Drawing.Size(93, 28);
            this.btnSure.TabIndex = 8;
            this.btnSure.Text = "交卷";
            this.btnSure.UseVisualStyleBackColor = false;
            this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
            // 
            // panelLeft
            // 
            this.panelLeft.BackColor = System.Drawing.Color.Transparent;
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeft.Location = new System.Drawing.Point(0, 0);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(72, 34);
            this.panelLeft.TabIndex = 11;
            // 
            // flpButtons
            // 
            this.flpButtons.Controls.Add(this.btnSure);
            this.flpButtons.Controls.Add(this.btnHelp);
            this.flpButtons.Controls.Add(this.btnViewExam);
            this.flpButtons.Controls.Add(this.btndealissues);
            this.flpButtons.Controls.Add(this.btnOpenFolder);
            this.flpButtons.Dock = System.Windows.Forms.DockStyle.Right;
            this.flpButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flpButtons.Location = new System.Drawing.Point(311, 0);
            this.flpButtons.Name = "flpButtons";
            this.flpButtons.Size = new System.Drawing.Size(534, 34);
            this.flpButtons.TabIndex = 17;
            // 
            // ExamBarFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.ClientSize = new System.Drawing.Size(1285, 48);
            this.Controls.Add(this.panelMain);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ExamBarFrm";
            this.Padding = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "ExamBarFrm";
            this.panelMain.ResumeLayout(false);
            this.panelContent.ResumeLayout(false);
            this.panelTitle.ResumeLayout(false);
            this.panelRight.ResumeLayout(false);
            this.panelRight.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStudent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClock)).EndInit();
            this.flpButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
