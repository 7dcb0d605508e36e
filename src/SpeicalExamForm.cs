/*
 * Lets the user pick a question type, lists its questions, and runs one question at a time with an
 * exam bar window. The constructor builds the type buttons on ucOperation1 and subscribes to their
 * events. A type change goes through CreateQuestionTypeView into CreateStudentExamPanel. That
 * fills either a grid of numbered sets (practice mode) or tiles of collected questions. Starting a
 * set or a tile sets CurrentQuestion, shows the menu, opens ExamBarFrm and marks the form Examing.
 * ExamForm_FormClosed undoes this and rebuilds the panel. The menu handlers all act on
 * CurrentQuestion and save through ExamLauncher.DbContext.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AppHost;
using Wellazo;
using Wellazo.Exams.DataAccess;
using Wellazo.Exams.Dratetra.UserControls;
using Wellazo.Exams.Dratetra.UI.Forms;
using Wellazo.Windows.Forms;
using Virtual.OE;
using ZipArchives;


namespace Wellazo.Exams.Dratetra {
    public class SpeicalExamForm : Form {

        /// <summary>
        /// excise picks set grid versus collected tiles and is fixed for the form's life.
        /// selectFirstDefault is passed to BuildQuestionTypeButtons, and when it is false lblTip
        /// stays visible until a type is chosen.
        /// </summary>
        public SpeicalExamForm(PaperSolution papersolution = null, bool excise = true, bool selectFirstDefault = true)
        {
            InitializeComponent();
            IsExcise = excise;

            if (papersolution != null)
            {
                Text = papersolution.Name;

            }

            Solution = papersolution;
            // The handlers below are attached after the buttons are built, so a type-change event
            // raised while building reaches no handler of this form.
            ucOperation1.BuildQuestionTypeButtons(Solution, excise, selectFirstDefault);
            ucOperation1.QuestionTypeChange += ucOP_QuestionTypeChange;
            ucOperation1.QuestionChanged += uc_QuestionChanged;
            ucOperation1.StartExam += ucOperation1_StartExam;
            // StudentExamPath is recomputed on every read, so the control receives the folder as
            // it resolves at this moment.
            ucOperation1.StudentExamPath = StudentExamPath;
            lblTip.Visible = !selectFirstDefault;

            // The menu stays hidden until a question is started, because every menu handler needs
            // CurrentQuestion.
            mnuMenus.Visible = false;
        }



        public void SelectQuestionType(int index)
        {
        }


        string StudentExamPath
        {
            get { return ZipExtractor.GetStudentFolder(null); }
        }


        /// <summary>
        /// Button of the last accepted type change. It is handed to HideOtherQuestionTypeButton
        /// whenever a question starts.
        /// </summary>
        Button OldQuestionButton;
        void ucOP_QuestionTypeChange(object sender, QuestionTypeEventArgs e)
        {
            // Type changes are ignored while examing, so the panel and CurrentQuestionType stay
            // tied to the running question.
            if (ExamStatus != EnumExamStatus.Examing)
            {
                CurrentQuestionType = e.QuestionType;
                lblTip.Visible = false;
                CreateQuestionTypeView();
                OldQuestionButton = e.Button;
            }
        }

        /// <summary>
        /// Ignores e and gathers collected questions of non-operation types in SourceNo order. If
        /// there are any, this form hides while the modal ChoiceFrm runs and reappears after it
        /// closes. With none, nothing happens.
        /// </summary>
        void ucOperation1_StartExam(object sender, QuestionTypeEventArgs e)
        {
            

            var bll = ExamLauncher.DbContext;
            var collected = bll.Questions.Where(t=>t.QuestionType.IsOperationType==false&&t.Collected==true).OrderBy(o => o.SourceNo);
            if (collected.Count()>0)
            {
                var frm=new ChoiceFrm(collected,ExamMode.Collected);
                this.Hide();
                frm.ShowDialog();
                this.Show();

            }
            


        }



        /// <summary>
        /// 试题被选中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void uc_QuestionChanged(object sender, UserControls.QuestionEventArgs e) {
            // Same captions as mnuCollect_Click, so the menu always reflects the shown question's
            // Collected flag.
            mnuCollect.Text = e.Question.Collected ? "已收藏" : "收藏";
            // Demo is offered only when the demo file for the question exists on disk.
            mnuDemo.Enabled = System.IO.File.Exists(QuestionHelper.DemoFilename(e.Question));
        }


        public PaperSolution Solution { get; private set; }

        bool IsExcise { get; set; }
        public EnumExamStatus ExamStatus { get; set; }

        /// <summary>
        /// 当前正在显示的试题
        /// </summary>
        public Question CurrentQuestion { get; set; }

        /// <summary>
        /// Null until the first accepted type change. CreateStudentExamPanel and
        /// ucGrid1_OnStartExam read its Id.
        /// </summary>
        QuestionType CurrentQuestionType;

        /// <summary>
        /// 生成答题区
        /// </summary>
        void CreateStudentExamPanel() {
            // Requires CurrentQuestionType to be set; it is reached only through
            // CreateQuestionTypeView after a type was chosen.
            var qid = CurrentQuestionType.Id;

            // Practice mode lists every set of this type in No order. The other mode lists only
            // collected questions of this type.
            if (IsExcise) {
                //练习模式

                // The grid of the previous rebuild is released as it is removed.
                foreach (var grid in pnContent.Controls.OfType<UCGrid>().ToList())
                {
                    grid.Dispose();
                }
                // This also removes flp, which lives in pnContent. That matters only in practice
                // mode, and IsExcise never changes after construction, so the tile branch is not
                // used by the same form.
                pnContent.Controls.Clear();

                var bll = ExamLauncher.DbContext;
                var set = from s in bll.SetInfos where s.Question.QuestionType.Id == qid orderby s.No select s;


                // ToList fixes the rows here, so the record mapping below works on in-memory
                // values.
                var list = set.Select(t => new {
                    SetNo = t.No,
                    t.Question.LastDateTime,
                    t.Question.GradeScore,
                    t.Question.ExtractionTimes
                }).ToList();

                // This sequence is lazy. Each enumeration, including eh.Count(), rebuilds the
                // records and calls GetQuestionTypeScores() once per row.
                var eh = list.Select(t => new ExamHistoryRecord {
                    LastTime = t.LastDateTime,
                    Score = t.GradeScore,
                    SetNo = t.SetNo,
                    Times = t.ExtractionTimes,
                    TotalScore = (int)ExamLauncher.GetQuestionTypeScores()[CurrentQuestionType]
                });
                UCGrid ucGrid1 = new UCGrid(eh, eh.Count()) { Dock = DockStyle.Fill };

                // In practice mode the tile panel is hidden and the grid fills pnContent instead.
                flp.Visible = false;
                pnContent.Controls.Add(ucGrid1);
                // Each rebuild makes a new grid, so this handler is attached once per grid.
                ucGrid1.OnStartExam += ucGrid1_OnStartExam;
            }
            else
            {
                // The tiles of the previous rebuild are released as they are removed.
                foreach (var tile in flp.Controls.OfType<UCQuestionNo>().ToList())
                {
                    tile.Dispose();
                }
                flp.Controls.Clear();
                var bll = ExamLauncher.DbContext;
                var data = from q in bll.Questions where q.QuestionType.Id == qid && q.Collected select q;
                var source = data.OrderBy(t => t.SourceNo).ToList();
                List<UCQuestionNo> btns = new List<UCQuestionNo>();
                int i = 0;
                foreach (var item in source) {
                    btns.Add(new UCQuestionNo() {
                        No = ++i,
                        Margin = new Padding(10),
                        IconSize = IconSize.Large,
                        DisplayMode = item.ExtractionTimes > 0?(item.ErrorTimes>0? DisplayMode.Error: DisplayMode.Done):DisplayMode.NoDone,
                        Question = item
                    });
                }
                flp.Controls.AddRange(btns.ToArray());
                foreach (var item in btns) {
                    item.ClickHandler += Btn_Click;
                }
            }

            // Runs on both branches after the panel is filled.
            QuestionHelper.InitExamFolder(StudentExamPath);//初始化目录
        }

        void ucGrid1_OnStartExam(object sender, UCGrid.SetNoEventArgs args)
        {
            // The question start runs inside the host's StartAction.
            ExamLauncher.GetHost().StartAction(()=>
            {
                var no = args.SetNo;
                var typeId = CurrentQuestionType.Id;
                // Set number and type id are copied to locals first. When no set matches, nothing
                // is shown, yet the other type buttons are still hidden below.
                var question = ExamLauncher.DbContext.SetInfos.Where(t => t.No == no && t.Question.QuestionType.Id == typeId).Select(t => t.Question).FirstOrDefault();
                if (question != null)
                {
                    CurrentQuestion = question;
                    mnuMenus.Enabled = true;
                    // The set number becomes the question number shown by the operation control.
                    CurrentQuestion.QuestionNo = no;
                    ucOperation1.InitQuestionNos(new List<Question>() { CurrentQuestion });
                    ucOperation1.ShowQuestion(CurrentQuestion);
                    examBarFrm = new ExamBarFrm(this, Solution, question);
                    examBarFrm.Show();
                    examBarFrm.ShowProcess = false;
                    ExamStatus = EnumExamStatus.Examing;
                    // AfterCommit leads to ExamForm_FormClosed, which returns the form to
                    // BeforeExam and rebuilds the list.
                    examBarFrm.AfterCommit += ExamForm_FormClosed;
                    mnuDemo.Enabled = System.IO.File.Exists(QuestionHelper.DemoFilename(question));
                    pnMemuPanel.Visible = false;
                    mnuMenus.Visible = true;


                }
                ucOperation1.HideOtherQuestionTypeButton(OldQuestionButton);


            });

        }



        void CreateQuestionTypeView()
        {
            // Only operation types get the answer area. Other types just hide the panel.
            if (CurrentQuestionType.IsOperationType)
            {

                pnMemuPanel.Visible = true;
                CreateStudentExamPanel();
            }
            else
            {
                

                pnMemuPanel.Visible = false;

            }
        }


        /// <summary>
        /// Handles the exam bar's AfterCommit and is also called directly after submitting. It
        /// shows all type buttons again and re-shows the form in case FormClosing hid it. It then
        /// rebuilds the panel from the database.
        /// </summary>
        void ExamForm_FormClosed(object sender, EventArgs e) {
            ExamStatus = EnumExamStatus.BeforeExam;
            ucOperation1.ShowAllTypes();
            Show();
            mnuMenus.Visible = false;
            CreateQuestionTypeView();
        }
        ExamBarFrm examBarFrm;
        /// <summary>
        /// 点击试题按钮事件
        /// </summary>
        void Btn_Click(object sender, EventArgs e) {
            UCQuestionNo btn = sender as UCQuestionNo;
            var _question = btn.Question;
            if (_question != null) {
                // Same start sequence as ucGrid1_OnStartExam, but the tile number becomes
                // QuestionNo.
                QuestionHelper.InitExamFolder(StudentExamPath);
                _question.QuestionNo = btn.No;
                CurrentQuestion = _question;
                ucOperation1.InitQuestionNos(new List<Question>() { CurrentQuestion });
                mnuMenus.Visible = true;
                ucOperation1.ShowQuestion(CurrentQuestion);
                examBarFrm = new ExamBarFrm(this, Solution, _question);
                examBarFrm.Show();
                examBarFrm.ShowProcess = false;
                ExamStatus = EnumExamStatus.Examing;
                examBarFrm.AfterCommit += ExamForm_FormClosed;
                mnuDemo.Enabled = System.IO.File.Exists(QuestionHelper.DemoFilename(_question));
                pnMemuPanel.Visible = false;
                
            }
            else {
                // A tile without a question hides the menu, since no CurrentQuestion is set for
                // it.
                mnuMenus.Visible = false;
            }
            ucOperation1.HideOtherQuestionTypeButton(OldQuestionButton);
        }


        void SpeicalExamForm_FormClosing(object sender, FormClosingEventArgs e) {
            // During an exam, closing only hides the form. ExamForm_FormClosed shows it again
            // later.
            if (ExamStatus == EnumExamStatus.Examing) {
                e.Cancel = true;
                this.Hide();
            }

        }

        #region 菜单处理


        void mnuSampling_Click(object sender, EventArgs e) {
            
            // Extracts the current question's AnswerAttach into a subfolder of the student folder,
            // creating it if missing, and then opens that folder.
            var path = Path.Combine(StudentExamPath, "采样花样");
            if (!Directory.Exists(path)) {
                Directory.CreateDirectory(path);
            }
            ZipExtractor.ExtractArchive(CurrentQuestion.AnswerAttach, path);
            Process.Start(path);
        }

        void mnuAnalyse_Click(object sender, EventArgs e) {

            
            var frm = new FrmAnalyse(CurrentQuestion.Analyse);
            frm.ShowTopDialog();
        }

        void mnuCollect_Click(object sender, EventArgs e) {
            // Toggles the flag and saves at once, so the change persists even if the exam is
            // abandoned.
            CurrentQuestion.Collected = !CurrentQuestion.Collected;
            mnuCollect.Text = CurrentQuestion.Collected ? "已收藏" : "收藏";
            ExamLauncher.DbContext.SaveChanges();
        }

        void mnuJSB_Click(object sender, EventArgs e) {

          

            // The tool path is resolved relative to the application's startup folder.
            Process.Start(
            Path.Combine(
            Application.StartupPath,
            "Tools",
            "Jsb/DATASaveFileUI.exe"));

        }


        void mnuSubmit_Click(object sender, EventArgs e) {

            // Opens the grading dialog in Excise mode. Only the Exit result ends the exam.
            FrmGrade frmGrade = new FrmGrade(CurrentQuestion, ExamMode.Excise);
            frmGrade.ShowTopDialog();
            if (frmGrade.Result == FrmGradeResult.Exit) {

                // Closes the shared mail window if open and clears the static reference, so a
                // later question does not find a closed form.
                if (Virtual.OE.FrmOEMain.MailFrm != null)
                {
                    Virtual.OE.FrmOEMain.MailFrm.Close();
                    Virtual.OE.FrmOEMain.MailFrm = null;
                }


                // Status is AfterExam only briefly; ExamForm_FormClosed sets it to BeforeExam
                // right after.
                ExamStatus = EnumExamStatus.AfterExam;
                if (examBarFrm != null)
                {
                    examBarFrm.Close();
                }
                ExamForm_FormClosed(this, null);
            }
        }

        void mnuNote_Click(object sender, EventArgs e) {
            var frm = new NoteFrm(CurrentQuestion.Note);
            frm.ShowTopDialog();
            // Saves only when the dialog reports a change, so cancelling leaves the note
            // untouched.
            if (frm.IsModified) {
                CurrentQuestion.Note = frm.Note;
                ExamLauncher.DbContext.SaveChanges();
            }
           
        }

        #endregion

        private void mnuDemo_Click(object sender, EventArgs e) {
            // Reachable only when uc_QuestionChanged or a question start found the demo file
            // present.
            QuestionHelper.PlayDemoFile(CurrentQuestion);
        }

        private IContainer components;
        private Panel pnMain;
        private ToolStripMenuItem mnuDemo;
        private ToolStripMenuItem mnuSubmit;
        private ToolStripMenuItem mnuNote;
        private ToolStripMenuItem mnuJSB;
        private MenuStrip mnuMenus;
        private UCOperation ucOperation1;
        private Panel pnMemuPanel;
        private Panel pnBottom;
        private Panel pnContent;
        private Label lblTip;
        private ToolStripMenuItem mnuSampling;
        private ToolStripMenuItem mnuAnalyse;
        private ToolStripMenuItem mnuCollect;
        private FlowLayoutPanel flp;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// pnMemuPanel starts hidden and lblTip overlays the operation control. mnuCollect starts
        /// with the not-collected caption until a question sets it.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SpeicalExamForm));
            pnMain = new Panel();
            lblTip = new Label();
            pnMemuPanel = new Panel();
            pnBottom = new Panel();
            pnContent = new Panel();
            flp = new FlowLayoutPanel();
            ucOperation1 = new UCOperation();
            mnuDemo = new ToolStripMenuItem();
            mnuSubmit = new ToolStripMenuItem();
            mnuNote = new ToolStripMenuItem();
            mnuJSB = new ToolStripMenuItem();
            mnuMenus = new MenuStrip();
            mnuSampling = new ToolStripMenuItem();
            mnuCollect = new ToolStripMenuItem();
            mnuAnalyse = new ToolStripMenuItem();
            pnMain.SuspendLayout();
            pnMemuPanel.SuspendLayout();
            pnContent.SuspendLayout();
            mnuMenus.SuspendLayout();
            SuspendLayout();
            // 
            // pnMain
            // 
            pnMain.BackColor = Color.Transparent;
            pnMain.Controls.Add(lblTip);
            pnMain.Controls.Add(pnMemuPanel);
            pnMain.Controls.Add(ucOperation1);
            pnMain.Dock = DockStyle.Fill;
            pnMain.Location = new Point(0, 25);
            pnMain.Name = "pnMain";
            pnMain.Size = new Size(784, 555);
            pnMain.TabIndex = 5;
            // 
            // lblTip
            // 
            lblTip.BackColor = Color.White;
            lblTip.Font = new Font(Font.FontFamily, 12F, FontStyle.Bold, GraphicsUnit.Point, 134);
            lblTip.Location = new Point(2, 239);
            lblTip.Name = "lblTip";
            lblTip.Size = new Size(781, 62);
            lblTip.TabIndex = 3;
            lblTip.Text = "lblTip";
            lblTip.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnMemuPanel
            // 
            pnMemuPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            pnMemuPanel.AutoScroll = true;
            pnMemuPanel.BackColor = Color.Transparent;
            pnMemuPanel.Controls.Add(pnBottom);
            pnMemuPanel.Controls.Add(pnContent);
            pnMemuPanel.Location = new Point(0, 81);
            pnMemuPanel.Margin = new Padding(0);
            pnMemuPanel.Name = "pnMemuPanel";
            pnMemuPanel.Size = new Size(784, 474);
            pnMemuPanel.TabIndex = 1;
            pnMemuPanel.Visible = false;
            // 
            // pnBottom
            // 
            pnBottom.BackColor = Color.White;
            pnBottom.Dock = DockStyle.Bottom;
            pnBottom.Location = new Point(0, 464);
            pnBottom.Name = "pnBottom";
            pnBottom.Size = new Size(784, 10);
            pnBottom.TabIndex = 9;
            // 
            // pnContent
            // 
            pnContent.AutoScroll = true;
            pnContent.BackColor = Color.White;
            pnContent.Controls.Add(flp);
            pnContent.Dock = DockStyle.Fill;
            pnContent.Location = new Point(0, 0);
            pnContent.Name = "pnContent";
            pnContent.Size = new Size(784, 474);
            pnContent.TabIndex = 10;
            // 
            // flp
            // 
            flp.AutoScroll = true;
            flp.Dock = DockStyle.Fill;
            flp.Location = new Point(0, 0);
            flp.Name = "flp";
            flp.Size = new Size(784, 474);
            flp.TabIndex = 2;
            // 
            // ucOperation1
            // 
            ucOperation1.BuildAllExeButton = false;
            ucOperation1.Dock = DockStyle.Fill;
            ucOperation1.ExtractAll = false;
            ucOperation1.IsHideOtherQuestionTypeButton = false;
            ucOperation1.Location = new Point(0, 0);
            ucOperation1.Name = "ucOperation1";
            ucOperation1.Size = new Size(784, 555);
            ucOperation1.StudentExamPath = null;
            ucOperation1.TabIndex = 0;
            // 
            // mnuDemo
            // 
            mnuDemo.Name = "mnuDemo";
            mnuDemo.Size = new Size(85, 21);
            mnuDemo.Text = "mnuDemo";
            mnuDemo.Click += mnuDemo_Click;
            // 
            // mnuSubmit
            // 
            mnuSubmit.Name = "mnuSubmit";
            mnuSubmit.Size = new Size(59, 21);
            mnuSubmit.Text = "mnuSubmit";
            mnuSubmit.Click += mnuSubmit_Click;
            // 
            // mnuNote
            // 
            mnuNote.Name = "mnuNote";
            mnuNote.Size = new Size(62, 21);
            mnuNote.Text = "mnuNote";
            mnuNote.Click += mnuNote_Click;
            // 
            // mnuJSB
            // 
            mnuJSB.Name = "mnuJSB";
            mnuJSB.Size = new Size(61, 21);
            mnuJSB.Text = "mnuJSB";
            mnuJSB.Click += mnuJSB_Click;
            // 
            // mnuMenus
            // 
            mnuMenus.Items.AddRange(new ToolStripItem[] { mnuDemo, mnuSampling, mnuNote, mnuCollect, mnuSubmit, mnuAnalyse, mnuJSB });
            mnuMenus.Location = new Point(0, 0);
            mnuMenus.Name = "mnuMenus";
            mnuMenus.Size = new Size(784, 25);
            mnuMenus.TabIndex = 5;
            mnuMenus.Text = "mnuMenus";
            // 
            // mnuSampling
            // 
            mnuSampling.Name = "mnuSampling";
            mnuSampling.Size = new Size(84, 21);
            mnuSampling.Text = "mnuSampling";
            mnuSampling.Click += mnuSampling_Click;
            // 
            // mnuCollect
            // 
            mnuCollect.Name = "mnuCollect";
            mnuCollect.Size = new Size(84, 21);
            mnuCollect.Text = "收藏";
            mnuCollect.Click += mnuCollect_Click;
            // 
            // mnuAnalyse
            // 
            mnuAnalyse.Name = "mnuAnalyse";
            mnuAnalyse.Size = new Size(83, 21);
            mnuAnalyse.Text = "mnuAnalyse";
            mnuAnalyse.Click += mnuAnalyse_Click;
            // 
            // SpeicalExamForm
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(784, 580);
            Controls.Add(pnMain);
            Controls.Add(mnuMenus);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "SpeicalExamForm";
            StartPosition = FormStartPosition.CenterScreen;
            FormClosing += SpeicalExamForm_FormClosing;
            pnMain.ResumeLayout(false);
            pnMemuPanel.ResumeLayout(false);
            pnContent.ResumeLayout(false);
            mnuMenus.ResumeLayout(false);
            mnuMenus.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
