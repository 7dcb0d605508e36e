/*
 * Shows single-choice questions with four options in a WinForms form, one question per page. Each
 * answer is recorded on its question object and saved through AppHost.ExamLauncher.DbContext. The
 * constructor turns the input into a list, picks the first batch (the first ten in Excise mode,
 * all questions otherwise) and assigns it to Questions. That setter builds the footer of numbered
 * buttons and the question-to-button map that LoadPage and the click handlers rely on. LoadPage
 * fills the page for index Current and finds the radio of the right answer; option_Click scores
 * the choice against that radio and, outside Virtual mode, moves on or shows the analysis. Count
 * records how far into the full list the batches have reached, and a one-second timer updates the
 * shown time.
 */
using Wellazo.Collections;
using Wellazo.Exams.DataAccess;
using Wellazo.Exams.Dratetra.UserControls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Wellazo.Exams.Dratetra.Properties;
using Wellazo.Exams.Dratetra.UI.Forms;
using Wellazo.Windows.Forms;

namespace Wellazo.Exams.Dratetra
{
    public class ChoiceFrm : Form
    {
        /// <summary>
        /// Footer button drawn large for the question on screen; LoadPage shrinks it back before
        /// enlarging the next one.
        /// </summary>
        private UCQuestionNo _selectedQuestionNo;
        /// <summary>
        /// Radios in option order, index 0 to 3 for rdoA to rdoD; LoadPage maps a stored answer to
        /// an index here.
        /// </summary>
        private RadioButton[] options = new RadioButton[4];
        /// <summary>
        /// The full question list, turned into a list once so every Skip(Count).Take(10) sees the
        /// same objects.
        /// </summary>
        private IEnumerable<Question> _questionEnumerable;
        /// <summary>
        /// Radio whose option Id matches the question's Answer, set by LoadPage; option_Click
        /// compares the clicked radio with it.
        /// </summary>
        private RadioButton _answer;
        /// <summary>
        /// Current batch; Current indexes into it, not into the full list.
        /// </summary>
        private IList<Question> _questions;
        private int _current;
        /// <summary>
        /// Number of questions taken from the full list so far; it is the Skip offset for the next
        /// batch of ten.
        /// </summary>
        private int _totalCount;
        /// <summary>
        /// Maps each question of the batch to its footer button, so state changes (done, marked,
        /// selected) reach the right button.
        /// </summary>
        private IDictionary<Question, UCQuestionNo> _questionMap = new Dictionary<Question, UCQuestionNo>();
        private Knowledge _knowledge;
        /// <summary>
        /// Elapsed time in most modes, remaining time in Virtual mode, advanced by timer1_Tick.
        /// </summary>
        private TimeSpan _timeSpan;

        private ExamMode _ExamMode;

        private IContainer components;
        private Panel pnlHeader;
        private Panel pnlHeaderLeft;
        private Label lblSubTitle;
        private Label lblSubject;
        private Panel pnlHeaderRight;
        private Button btnClose;
        private Label lblBottomLine;
        private Panel pnlTime;
        private Button btnKnowledgeMark;
        private Button btnCollect;
        private Button btnViewAnalyze;
        private Label lblTakeexamnoCaption;
        private Label lblStudentCaption;
        private Label lblTakeexamno;
        private Label lblStudent;
        private Panel pnlDrawer;
        private FlowLayoutPanel flowDrawer;
        private Button btnAnswerSheet;
        private FlowLayoutPanel flowDrawerHeader;
        private Button btnShowQuestionRegion;
        private Panel pnlContent;
        private Panel pnlFooter;
        private FlowLayoutPanel flowQuestion;
        private Panel pnlPager;
        private Panel pnlPagerBody;
        private TableLayoutPanel tblNavigation;
        private Button btnNext;
        private Button btnPrevious;
        private Panel pnlPage;
        private Label lblPage;
        private Label lblPageCaption;
        private Panel pnlPagerSpacer;
        private Label lblTime;
        private Timer timer1;
        private Panel pnlVirtualTime;
        private Panel pnlToolbar;
        private Button btnHelp;
        private Button btnReport;
        private Panel pnlQuestion;
        private RadioButton rdoA;
        private RadioButton rdoB;
        private RadioButton rdoC;
        private RadioButton rdoD;
        private UCQuestionNo ucQuestionNoTitle;
        private Panel pnlAnalyze;
        private Label lblAnswer;
        private RichTextBox rtbSolution;
        private Label lblAnalyzeCaption;
        private Panel pnlOption4;
        private RichTextBox rtbOption4;
        private RichTextBox rtbOption4Back;
        private RichTextBox rtbOption4Fill;
        private Panel pnlRadio4;
        private Panel pnlOption3;
        private RichTextBox rtbOption3;
        private RichTextBox rtbOption3Fill;
        private Panel pnlRadio3;
        private Panel pnlOption2;
        private RichTextBox rtbOption2;
        private RichTextBox rtbOption2Fill;
        private Panel pnlRadio2;
        private Panel pnlOption1;
        private RichTextBox rtbOption1;
        private RichTextBox rtbOption1Fill;
        private Panel pnlRadio1;
        private Panel pnlTitle;
        private Panel pnlTitleNo;
        private Panel pnlTitleText;
        private RichTextBox rtbTitle;

        /// <summary>
        /// The batch every page works on; it is replaced only through the setter, which rebuilds
        /// the footer.
        /// </summary>
        public IList<Question> Questions
        {
            get { return _questions; }
            // Rebuilds the footer number buttons, releasing those of the previous batch, and writes
            // each question's 1-based position back into QuestionNo. A question listed twice makes
            // Dictionary.Add throw.
            set
            {
                _questions = value;
                // Clearing the panel only detaches the buttons, so the loop below disposes them.
                flowQuestion.Controls.Clear();
                foreach (var questionNo in _questionMap.Values)
                {
                    questionNo.Dispose();
                }
                _questionMap.Clear();
                for (int i = 0; i < Questions.Count; i++)
            {
                var ucQuestionNo = new UCQuestionNo
                {
                    Size = new System.Drawing.Size(32, 32),
                    Margin = new Padding(5),
                    No = Questions[i].QuestionNo = i + 1,
                    IconSize = IconSize.Small,
                    IsShowLine = Questions[i].IsMarked,
                    DisplayMode = Questions[i].IsDone ? DisplayMode.Done : default(DisplayMode),
                };
                // Clicking a footer button opens that question, using the No just written as a
                // 1-based index.
                ucQuestionNo.ClickHandler += ucQuestionNo_Click;
                flowQuestion.Controls.Add(ucQuestionNo);
                _questionMap.Add(Questions[i], ucQuestionNo);
            }
            }
        }

        /// <summary>
        /// Setting Current does not redraw the page; callers pass the new value to LoadPage.
        /// </summary>
        public int Current
        {
            get { return _current; }
            set { _current = value; }
        }

        private int Count
        {
            get { return _totalCount; }
            set { _totalCount = value; }
        }

        public Knowledge Knowledge
        {
            get { return _knowledge; }
            set { _knowledge = value; }
        }

        public TimeSpan TimeSpan
        {
            get { return _timeSpan; }
            set { _timeSpan = value; }
        }

        /// <summary>
        /// Fixed by the constructor; it decides batching, resets, timer direction and whether
        /// answers give feedback.
        /// </summary>
        public ExamMode ExamMode
        {
            get { return _ExamMode; }
            private set { _ExamMode = value; }
        }

        /// <summary>
        /// A null student is replaced by an empty Student, so the header labels are filled from its
        /// Name and Passport either way.
        /// </summary>
        public ChoiceFrm(IEnumerable<Question> quesitons, ExamMode mode, Student student = null)
        {
            InitializeComponent();
            var study = student ?? new Student();
            this.ExamMode = mode;
            options[0] = rdoA;
            options[1] = rdoB;
            options[2] = rdoC;
            options[3] = rdoD;
            lblSubject.Text = Settings.Default.Subject;
            _questionEnumerable = quesitons.ToList();
            // Excise mode starts with the first ten questions, because Count is still 0 here.
            // Every other mode gets the whole set.
            var firstBatch = (mode == ExamMode.Excise ? _questionEnumerable.Skip(Count).Take(10).ToList() : _questionEnumerable.ToList());
            // Excise and Collected start with answers, marks and done flags cleared. Virtual keeps
            // what the questions already hold.
            if (mode == ExamMode.Excise || mode == ExamMode.Collected)
            {
                for (int i = 0; i < firstBatch.Count; i++)
                {
                    firstBatch[i].QuestionNo = i + 1;
                    firstBatch[i].IsMarked = firstBatch[i].IsDone = false;
                    firstBatch[i].StudentAnswer = null;
                }
            }
            // Must come before LoadPage(0), because LoadPage looks up the footer button in
            // _questionMap.
            Questions = firstBatch;
            this.SuspendLayout();
            LoadPage(0);
            // Set after the first page is loaded, so for example a first batch of 10 makes the
            // next batch start at question 11.
            Count = Questions.Count;
            lblStudent.Text = study.Name;
            lblTakeexamno.Text = study.Passport;
            this.ResumeLayout();
            // pnlTime holds the note, collect and analysis buttons, so Virtual mode hides them and
            // shows the countdown panel.
            pnlTime.Visible = mode != ExamMode.Virtual;
            pnlVirtualTime.Visible = mode == ExamMode.Virtual;

        }

        /// <summary>
        /// Unchecks every option except the given one. Each radio sits in its own panel, so
        /// WinForms does not group them and would leave several checked.
        /// </summary>
        private void ChangeFirstRadio(RadioButton a)
        {
            foreach (var item in options)
            {
                if (a != item)
                {
                    item.Checked = false;
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }


        /// <summary>
        /// Expects 0 &lt;= i &lt; Questions.Count and at least four parsed items in SourceAttach.
        /// An empty batch shows an error and returns without changing Current.
        /// </summary>
        void LoadPage(int i)
        {
            if (Questions == null || Questions.Count == 0)
            {
                MessageBox.Show(Strings.MessageEmptyQuestionLoadFailed, Strings.AlertTitleWarning, MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }
            _current = i;
            ucQuestionNoTitle.No = i + 1;
            rtbTitle.Rtf = Questions[i].Title;
            // The option texts and Ids come from SourceAttach, not from the title.
            var item = ChoiceItem.ParseFrom(Questions[i].SourceAttach);
            var answer = Questions[i].Answer;
            rtbOption1.Rtf = item.Items[0].Content;
            // Ids are compared as strings with Answer. If none matches, _answer keeps the radio
            // set for an earlier page.
            if (answer == item.Items[0].Id.ToString())
            {
                _answer = rdoA;
            }
            rtbOption2.Rtf = item.Items[1].Content;
            if (answer == item.Items[1].Id.ToString())
            {
                _answer = rdoB;
            }
            rtbOption3.Rtf = item.Items[2].Content;
            if (answer == item.Items[2].Id.ToString())
            {
                _answer = rdoC;
            }
            rtbOption4.Rtf = item.Items[3].Content;
            if (answer == item.Items[3].Id.ToString())
            {
                _answer = rdoD;
            }

            // A stored answer is a bit flag: 1 picks A, 2 picks B, 4 picks C, and any other number
            // picks D. For example "8" gives index 3. A non-numeric answer leaves the radios as
            // they are.
            if (Questions[Current].StudentAnswer != null)
            {
                int iStudentAnswer;
                if (int.TryParse(Questions[Current].StudentAnswer, out iStudentAnswer))
                {
                    var optionIndex = iStudentAnswer == 1
                        ? 0
                        : (iStudentAnswer == 2 ? 1 : (iStudentAnswer == 4 ? 2 : 3));
                    options[optionIndex].Checked = true;
                    ChangeFirstRadio(options[optionIndex]);
                }
            }
            else
            {
                // An unanswered question shows no option checked, clearing the choice from the
                // page shown before.
                rdoA.Checked = false;
                rdoB.Checked = false;
                rdoC.Checked = false; 
                rdoD.Checked = false;

            }
            rtbSolution.Rtf = Questions[i].Analyse;
            // Answer must be an integer string, because int.Parse throws otherwise.
            lblAnswer.Text = string.Format(Strings.AnswerFormatter,
                QuestionHelper.IntAnswerToChar(int.Parse(answer)));
            // Each new page starts with the analysis hidden; a wrong answer or the analysis button
            // shows it again.
            pnlAnalyze.Visible = false;

            // The images of the page shown before are released as new ones are loaded.
            btnPrevious.Image.Dispose();
            btnNext.Image.Dispose();
            btnPrevious.Image = i == 0
                ? Image.FromFile(Strings.PrevDisabled)
                : Image.FromFile(Strings.Prev);
            // Next looks disabled only on the batch's last page when IsComlete finds no further
            // batch.
            btnNext.Image = i == Questions.Count - 1 && IsComlete
                ? Image.FromFile(Strings.NextCompleteDisabled)
                : Image.FromFile(Strings.Next);
            btnCollect.Text = Questions[i].Collected ? Strings.CannelCollect : Strings.Collect;
            lblPage.Text = string.Format(Strings.QuestionPage, i + 1, Questions.Count);
            if (_selectedQuestionNo != null)
            {
                _selectedQuestionNo.IconSize = IconSize.Small;
            }
            // Relies on every question of the batch having a button in the map, which the
            // Questions setter ensures.
            _selectedQuestionNo = _questionMap[Questions[Current]];
            _selectedQuestionNo.IconSize = IconSize.Large;
            ucQuestionNoTitle.IsShowLine =
                Questions[Current].IsMarked;
        }

        private void ChoiceFrm_Load(object sender, EventArgs e)
        {
            options[0] = rdoA;
            options[1] = rdoB;
            options[2] = rdoC;
            options[3] = rdoD;
        }

        private void ucQuestionNo_Click(object sender, EventArgs e)
        {
            // No is 1-based, so button 3 opens index 2.
            LoadPage(Current = (sender as UCQuestionNo).No - 1);
        }

        private void ShowAnalyze(bool isVisible = true)
        {
            pnlAnalyze.Visible = isVisible;
        }

        /// <summary>
        /// Records and scores the clicked option for the question on screen, then saves every time,
        /// even when it returns early.
        /// </summary>
        private void option_Click(object sender, EventArgs e)
        {
            //单选题选中后立即答题计算
            var op = sender as RadioButton;
            // The question counts as done on any click, right or wrong.
            Questions[Current].IsDone = true;
            _questionMap[Questions[Current]].DisplayMode = DisplayMode.Done;
            try
            {
                // Uses the last character of the designer name (rdoOption1 to rdoOption4), not the
                // field name. For example rdoC is named rdoOption3, so it stores 1 << 2, which is
                // "4".
                switch (op.Name.Last())
                {
                    case '1':
                        Questions[Current].StudentAnswer = (1 << 0).ToString();
                        break;
                    case '2':
                        Questions[Current].StudentAnswer = (1 << 1).ToString();
                        break;
                    case '3':
                        Questions[Current].StudentAnswer = (1 << 2).ToString();
                        break;
                    case '4':
                        Questions[Current].StudentAnswer = (1 << 3).ToString();
                        break;
                    default:
                        break;
                }
                // ExtractionTimes counts attempts; only the first attempt raises the knowledge's
                // ExcisedCount.
                Questions[Current].ExtractionTimes += 1;
                // Read before ErrorTimes changes. A positive value means the last result was
                // wrong; a negative one means an earlier error has since been answered right.
                var hasError = Questions[Current].ErrorTimes > 0;
                if (Questions[Current].ExtractionTimes == 1)
                {
                    Questions[Current].Knowledge.ExcisedCount += 1;
                }

                // Example: ErrorTimes 2 and a right answer gives -2 and lowers
                // Knowledge.ErrorCount by one. A wrong answer afterwards gives 3 and raises it
                // again.
                if (op.Equals(_answer))
                {
                    if (hasError)
                    {
                        //If correct now and failed before, switch error flag
                        Questions[Current].ErrorTimes = -Questions[Current].ErrorTimes;
                        Questions[Current].Knowledge.ErrorCount -= 1;
                    }
                }
                else
                {
                    //if wrong record error times, error times must be positive number, from 0 .... to infinity
                    Questions[Current].ErrorTimes = Math.Abs(Questions[Current].ErrorTimes) + 1;
                    if (!hasError)
                    {
                        Questions[Current].Knowledge.ErrorCount += 1;
                    }
                }
                // Virtual mode only records answers: it neither advances nor shows the analysis.
                if (this.ExamMode != ExamMode.Virtual)
                {
                    if (op.Equals(this._answer))
                    {
                        // A correct answer moves to the next question. On the last question of a
                        // Excise or Collected batch, it asks to load the next ten instead.
                        if (Current < Questions.Count - 1)
                        {
                            LoadPage(++Current);
                            return;
                        }
                        else
                        {
                            if (ExamMode == ExamMode.Excise || ExamMode == ExamMode.Collected)
                            {
                                ChangeFirstRadio(op);
                                ClearAndLoad();
                                return;
                            }
                        }
                    }
                    else
                    {
                        ShowAnalyze(true);
                    }
                }
            }
            finally
            {
                // In a finally block, so the early returns after LoadPage or ClearAndLoad still
                // save.
                AppHost.ExamLauncher.DbContext.SaveChanges();
            }
            // Reached only when the page did not change, to uncheck the other options of this
            // page.
            ChangeFirstRadio(op);
        }

        /// <summary>
        /// True when no question is left after Count in Excise or Collected mode, and always true
        /// in other modes. Example: 25 questions and Count 20 leaves 5, so false; Count 25 gives
        /// true.
        /// </summary>
        private bool IsComlete
        {
            get
            {
                return (ExamMode == ExamMode.Excise || ExamMode == ExamMode.Collected
                    ? _questionEnumerable.Skip(Count).Take(10).Count() == 0
                    : true);
            }
        }

        /// <summary>
        /// Opens the note editor for the current question's Note and saves afterwards, whatever the
        /// dialog result.
        /// </summary>
        private void btnKnowledgeMark_Click(object sender, EventArgs e)
        {
            using (var frm = new NoteFrm(Questions[Current].Note))
            {
                frm.ShowDialog();
                AppHost.ExamLauncher.DbContext.SaveChanges();
            }
        }

        private void btnViewAnalyze_Click(object sender, EventArgs e)
        {
            ShowAnalyze(true);
        }

        /// <summary>
        /// Toggles the flag, saves, and refreshes the button caption the same way LoadPage does.
        /// </summary>
        private void btnCollect_Click(object sender, EventArgs e)
        {
            Questions[Current].Collected = !Questions[Current].Collected;
            AppHost.ExamLauncher.DbContext.SaveChanges();
            btnCollect.Text = Questions[Current].Collected ? Strings.CannelCollect : Strings.Collect;
        }

        private void pnlAnalyze_MouseClick(object sender, EventArgs e)
        {
            ShowAnalyze(true);
        }

        /// <summary>
        /// Does nothing on the first page; otherwise it steps back one and redraws.
        /// </summary>
        private void btnPrevious_Click(object sender, EventArgs e)
        {
            if (Current == 0)
            {
                return;
            }
            LoadPage(--Current);
        }

        /// <summary>
        /// Takes the next ten questions after Count and clears their done, marked and answer fields
        /// before asking. Example: 25 questions and Count 10 loads questions 11 to 20 and sets
        /// Count to 20. With none left there is no prompt and nothing changes, and if the user
        /// answers No the batch stays as it is.
        /// </summary>
        private void ClearAndLoad()
        {
            var newQuestions = _questionEnumerable.Skip(Count).Take(10).ToList();
            foreach (var item in newQuestions)
            {
                item.IsDone = false;
                item.IsMarked = false;
                item.StudentAnswer = null;
            }

            if (newQuestions.Count != 0 && MessageBox.Show(Strings.MessageExamCompleted, Strings.MessageTitleHint,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)
                == System.Windows.Forms.DialogResult.Yes)
            {
                Questions = newQuestions;
                Count += Questions.Count;
                LoadPage(0);
            }
        }

        /// <summary>
        /// On the batch's last page it never wraps: in Excise or Collected mode it offers the next
        /// batch, otherwise it does nothing.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            if (Current == Questions.Count - 1)
            {
                if (ExamMode == ExamMode.Excise || ExamMode == ExamMode.Collected)
                {
                    ClearAndLoad();
                }
                return;
            }
            LoadPage(++Current);
        }

        private void btnShowQuestionRegion_Click(object sender, EventArgs e)
        {
            var button = sender as Button;
            // Switches the drawer width between 210 and 25, whatever the form's scaling. The list is
            // visible only when the drawer is wide.
            pnlDrawer.Width = flowDrawer.Visible ? 25 : 210;
            flowDrawer.Visible = pnlDrawer.Width > 100;
            button.Image.Dispose();
            button.Image = flowDrawer.Visible ? Image.FromFile(Strings.DrawerOpen) : Image.FromFile(Strings.Arrow);
        }

        /// <summary>
        /// Flips the mark. The current state is read from the footer button, and the new state is
        /// written to the title badge, the question and the footer button together.
        /// </summary>
        private void ucQuestionNoTitle_ClickHandler(object sender, EventArgs e)
        {
            bool flag = _questionMap[Questions[Current]].IsShowLine;
            ucQuestionNoTitle.IsShowLine = Questions[Current].IsMarked = _questionMap[Questions[Current]].IsShowLine = !flag;
        }

        /// <summary>
        /// Shared by the title and the four option boxes. Each grows to its content height plus 2,
        /// so their scroll bars never show.
        /// </summary>
        private void rtbTitle_ContentsResized(object sender, ContentsResizedEventArgs e)
        {
            (sender as RichTextBox).Height = e.NewRectangle.Height + 2;
        }

        /// <summary>
        /// Runs every 1000 ms, because timer1 is enabled with that interval in InitializeComponent.
        /// In Virtual mode, a TimeSpan that starts at zero stops the timer on the first tick.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (this.ExamMode.Equals(ExamMode.Virtual))
            {
                // Virtual mode counts down and stops at zero, and the other modes count up.
                if (TimeSpan.TotalSeconds > 0)
                {
                    TimeSpan -= (new TimeSpan(0, 0, 1));
                }
                if (TimeSpan.TotalSeconds == 0)
                {
                    timer1.Stop();
                }
            }
            else
            {
                TimeSpan += new TimeSpan(0, 0, 1);
            }
            // Minutes and seconds, in the form the label starts with (Strings.TimeInitial). The
            // minutes include whole hours. For example, 1:05:03 shows "65:03".
            lblTime.Text = string.Format("{0}:{1}", (TimeSpan.Hours * 60 + TimeSpan.Minutes).ToString("00"), (TimeSpan.Seconds).ToString("00"));
        }

        /// <summary>
        /// Opens Help.chm from the Help Files folder beside the executable, through the shell's
        /// handler for that file.
        /// </summary>
        private void helpButton_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(Path.Combine(Application.StartupPath, @"Help Files", @"Help.chm"));
        }
        /// <summary>
        /// Groups the current batch, not the full list, by QuestionType and opens FrmProcess
        /// without blocking this form.
        /// </summary>
        private void report_Click(object sender, EventArgs e)
        {
            GroupDictionary<QuestionType, Question> dic = new GroupDictionary<QuestionType, Question>();
            foreach (var item in Questions)
            {
                dic.Add(item.QuestionType, item);
            }
            Wellazo.Exams.Dratetra.UI.Forms.FrmProcess process = new FrmProcess(dic, false);
            process.Show();

        }

        private void ucQuestionNoTitle_Load(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: header, left drawer with the collapse button, right button column,
        /// and a content area with the question, analysis panel and footer pager. Each option radio
        /// gets its own pnlRadio panel, and the radios are named rdoOption1 to rdoOption4, which
        /// option_Click reads. timer1 starts enabled with a 1000 ms interval.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ChoiceFrm));
            lblBottomLine = new Label();
            pnlTime = new Panel();
            btnKnowledgeMark = new Button();
            btnCollect = new Button();
            btnViewAnalyze = new Button();
            pnlHeader = new Panel();
            pnlHeaderRight = new Panel();
            btnClose = new Button();
            pnlToolbar = new Panel();
            btnHelp = new Button();
            btnReport = new Button();
            pnlVirtualTime = new Panel();
            lblTime = new Label();
            pnlHeaderLeft = new Panel();
            lblTakeexamno = new Label();
            lblStudent = new Label();
            lblTakeexamnoCaption = new Label();
            lblStudentCaption = new Label();
            lblSubject = new Label();
            lblSubTitle = new Label();
            pnlDrawer = new Panel();
            flowDrawer = new FlowLayoutPanel();
            btnAnswerSheet = new Button();
            flowDrawerHeader = new FlowLayoutPanel();
            btnShowQuestionRegion = new Button();
            pnlContent = new Panel();
            pnlQuestion = new Panel();
            pnlOption4 = new Panel();
            rtbOption4 = new RichTextBox();
            rtbOption4Back = new RichTextBox();
            rtbOption4Fill = new RichTextBox();
            pnlRadio4 = new Panel();
            rdoD = new RadioButton();
            pnlOption3 = new Panel();
            rtbOption3 = new RichTextBox();
            rtbOption3Fill = new RichTextBox();
            pnlRadio3 = new Panel();
            rdoC = new RadioButton();
            pnlOption2 = new Panel();
            rtbOption2 = new RichTextBox();
            rtbOption2Fill = new RichTextBox();
            pnlRadio2 = new Panel();
            rdoB = new RadioButton();
            pnlOption1 = new Panel();
            rtbOption1 = new RichTextBox();
            rtbOption1Fill = new RichTextBox();
            pnlRadio1 = new Panel();
            rdoA = new RadioButton();
            pnlTitle = new Panel();
            pnlTitleText = new Panel();
            rtbTitle = new RichTextBox();
            pnlTitleNo = new Panel();
            ucQuestionNoTitle = new UCQuestionNo();
            pnlAnalyze = new Panel();
            rtbSolution = new RichTextBox();
            lblAnalyzeCaption = new Label();
            lblAnswer = new Label();
            pnlFooter = new Panel();
            flowQuestion = new FlowLayoutPanel();
            pnlPager = new Panel();
            pnlPagerBody = new Panel();
            tblNavigation = new TableLayoutPanel();
            btnNext = new Button();
            btnPrevious = new Button();
            pnlPage = new Panel();
            lblPage = new Label();
            lblPageCaption = new Label();
            pnlPagerSpacer = new Panel();
            timer1 = new Timer(components);
            pnlTime.SuspendLayout();
            pnlHeader.SuspendLayout();
            pnlHeaderRight.SuspendLayout();
            pnlToolbar.SuspendLayout();
            pnlHeaderLeft.SuspendLayout();
            pnlDrawer.SuspendLayout();
            flowDrawer.SuspendLayout();
            flowDrawerHeader.SuspendLayout();
            pnlContent.SuspendLayout();
            pnlQuestion.SuspendLayout();
            pnlOption4.SuspendLayout();
            pnlRadio4.SuspendLayout();
            pnlOption3.SuspendLayout();
            pnlRadio3.SuspendLayout();
            pnlOption2.SuspendLayout();
            pnlRadio2.SuspendLayout();
            pnlOption1.SuspendLayout();
            pnlRadio1.SuspendLayout();
            pnlTitle.SuspendLayout();
            pnlTitleText.SuspendLayout();
            pnlTitleNo.SuspendLayout();
            pnlAnalyze.SuspendLayout();
            pnlFooter.SuspendLayout();
            pnlPager.SuspendLayout();
            pnlPagerBody.SuspendLayout();
            tblNavigation.SuspendLayout();
            pnlPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblBottomLine
            // 
            lblBottomLine.BackColor = Color.DarkGray;
            lblBottomLine.Dock = DockStyle.Bottom;
            lblBottomLine.ForeColor = SystemColors.ControlDarkDark;
            lblBottomLine.Location = new Point(0, 706);
            lblBottomLine.Name = "lblBottomLine";
            lblBottomLine.Size = new Size(1200, 3);
            lblBottomLine.TabIndex = 25;
            // 
            // pnlTime
            // 
            pnlTime.BackColor = Color.Transparent;
            pnlTime.Controls.Add(btnKnowledgeMark);
            pnlTime.Controls.Add(btnCollect);
            pnlTime.Controls.Add(btnViewAnalyze);
            pnlTime.Dock = DockStyle.Right;
            pnlTime.Location = new Point(1084, 80);
            pnlTime.Name = "pnlTime";
            pnlTime.Size = new Size(116, 626);
            pnlTime.TabIndex = 26;
            // 
            // btnKnowledgeMark
            // 
            btnKnowledgeMark.BackColor = Color.Transparent;
            btnKnowledgeMark.FlatAppearance.BorderSize = 0;
            btnKnowledgeMark.FlatStyle = FlatStyle.Flat;
            btnKnowledgeMark.Image = (Image)resources.GetObject("btnKnowledgeMark.Image");
            btnKnowledgeMark.ImageAlign = ContentAlignment.TopCenter;
            btnKnowledgeMark.Location = new Point(27, 16);
            btnKnowledgeMark.Name = "btnKnowledgeMark";
            btnKnowledgeMark.Size = new Size(66, 77);
            btnKnowledgeMark.TabIndex = 9;
            btnKnowledgeMark.Text = Strings.KnowledgeMark;
            btnKnowledgeMark.TextAlign = ContentAlignment.BottomCenter;
            btnKnowledgeMark.UseVisualStyleBackColor = false;
            btnKnowledgeMark.Click += btnKnowledgeMark_Click;
            // 
            // btnCollect
            // 
            btnCollect.FlatAppearance.BorderSize = 0;
            btnCollect.FlatStyle = FlatStyle.Flat;
            btnCollect.Image = (Image)resources.GetObject("btnCollect.Image");
            btnCollect.ImageAlign = ContentAlignment.TopCenter;
            btnCollect.Location = new Point(27, 264);
            btnCollect.Name = "btnCollect";
            btnCollect.Size = new Size(66, 77);
            btnCollect.TabIndex = 8;
            btnCollect.Text = Strings.Collect;
            btnCollect.TextAlign = ContentAlignment.BottomCenter;
            btnCollect.UseVisualStyleBackColor = true;
            btnCollect.Click += btnCollect_Click;
            // 
            // btnViewAnalyze
            // 
            btnViewAnalyze.FlatAppearance.BorderColor = Color.White;
            btnViewAnalyze.FlatAppearance.BorderSize = 0;
            btnViewAnalyze.FlatStyle = FlatStyle.Flat;
            btnViewAnalyze.Image = (Image)resources.GetObject("btnViewAnalyze.Image");
            btnViewAnalyze.ImageAlign = ContentAlignment.TopCenter;
            btnViewAnalyze.Location = new Point(27, 138);
            btnViewAnalyze.Name = "btnViewAnalyze";
            btnViewAnalyze.Size = new Size(66, 77);
            btnViewAnalyze.TabIndex = 6;
            btnViewAnalyze.Text = Strings.ViewAnalyze;
            btnViewAnalyze.TextAlign = ContentAlignment.BottomCenter;
            btnViewAnalyze.UseVisualStyleBackColor = true;
            btnViewAnalyze.Click += btnViewAnalyze_Click;
            // 
            // pnlHeader
            // 
            pnlHeader.BackColor = Color.Transparent;
            pnlHeader.BackgroundImage = Resources.HeaderBackground;
            pnlHeader.Controls.Add(pnlHeaderRight);
            pnlHeader.Controls.Add(pnlHeaderLeft);
            pnlHeader.Dock = DockStyle.Top;
            pnlHeader.Location = new Point(0, 0);
            pnlHeader.Name = "pnlHeader";
            pnlHeader.Size = new Size(1200, 80);
            pnlHeader.TabIndex = 0;
            // 
            // pnlHeaderRight
            // 
            pnlHeaderRight.BackgroundImage = (Image)resources.GetObject("pnlHeaderRight.BackgroundImage");
            pnlHeaderRight.Controls.Add(btnClose);
            pnlHeaderRight.Controls.Add(pnlToolbar);
            pnlHeaderRight.Controls.Add(pnlVirtualTime);
            pnlHeaderRight.Controls.Add(lblTime);
            pnlHeaderRight.Dock = DockStyle.Right;
            pnlHeaderRight.Location = new Point(812, 0);
            pnlHeaderRight.Name = "pnlHeaderRight";
            pnlHeaderRight.Size = new Size(388, 80);
            pnlHeaderRight.TabIndex = 3;
            // 
            // btnClose
            // 
            btnClose.FlatAppearance.BorderSize = 0;
            btnClose.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnClose.FlatAppearance.MouseOverBackColor = Color.Transparent;
            btnClose.FlatStyle = FlatStyle.Flat;
            btnClose.Image = (Image)resources.GetObject("btnClose.Image");
            btnClose.Location = new Point(306, 12);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(59, 59);
            btnClose.TabIndex = 9;
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += btnClose_Click;
            // 
            // pnlToolbar
            // 
            pnlToolbar.BackgroundImage = (Image)resources.GetObject("pnlToolbar.BackgroundImage");
            pnlToolbar.Controls.Add(btnHelp);
            pnlToolbar.Controls.Add(btnReport);
            pnlToolbar.Location = new Point(29, 0);
            pnlToolbar.Name = "pnlToolbar";
            pnlToolbar.Size = new Size(343, 38);
            pnlToolbar.TabIndex = 12;
            // 
            // btnHelp
            // 
            btnHelp.FlatAppearance.BorderSize = 0;
            btnHelp.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnHelp.FlatAppearance.MouseOverBackColor = Color.Transparent;
            btnHelp.FlatStyle = FlatStyle.Flat;
            btnHelp.Location = new Point(177, 3);
            btnHelp.Name = "btnHelp";
            btnHelp.Size = new Size(53, 28);
            btnHelp.TabIndex = 1;
            btnHelp.UseVisualStyleBackColor = true;
            btnHelp.Click += helpButton_Click;
            // 
            // btnReport
            // 
            btnReport.FlatAppearance.BorderSize = 0;
            btnReport.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnReport.FlatAppearance.MouseOverBackColor = Color.Transparent;
            btnReport.FlatStyle = FlatStyle.Flat;
            btnReport.Location = new Point(93, 5);
            btnReport.Name = "btnReport";
            btnReport.Size = new Size(74, 23);
            btnReport.TabIndex = 0;
            btnReport.UseVisualStyleBackColor = true;
            btnReport.Click += report_Click;
            // 
            // pnlVirtualTime
            // 
            pnlVirtualTime.BackgroundImage = (Image)resources.GetObject("pnlVirtualTime.BackgroundImage");
            pnlVirtualTime.Location = new Point(129, 41);
            pnlVirtualTime.Name = "pnlVirtualTime";
            pnlVirtualTime.Size = new Size(28, 31);
            pnlVirtualTime.TabIndex = 11;
            pnlVirtualTime.Visible = false;
            // 
            // lblTime
            // 
            lblTime.AutoSize = true;
            lblTime.Font = new Font(Strings.FontDefault, 12F, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            lblTime.ForeColor = Color.White;
            lblTime.Location = new Point(200, 49);
            lblTime.Name = "lblTime";
            lblTime.Size = new Size(56, 16);
            lblTime.TabIndex = 10;
            lblTime.Text = Strings.TimeInitial;
            // 
            // pnlHeaderLeft
            // 
            pnlHeaderLeft.BackgroundImage = Resources.HeaderLeftBackground;
            pnlHeaderLeft.Controls.Add(lblTakeexamno);
            pnlHeaderLeft.Controls.Add(lblStudent);
            pnlHeaderLeft.Controls.Add(lblTakeexamnoCaption);
            pnlHeaderLeft.Controls.Add(lblStudentCaption);
            pnlHeaderLeft.Controls.Add(lblSubject);
            pnlHeaderLeft.Controls.Add(lblSubTitle);
            pnlHeaderLeft.Dock = DockStyle.Left;
            pnlHeaderLeft.Location = new Point(0, 0);
            pnlHeaderLeft.Name = "pnlHeaderLeft";
            pnlHeaderLeft.Size = new Size(732, 80);
            pnlHeaderLeft.TabIndex = 2;
            // 
            // lblTakeexamno
            // 
            lblTakeexamno.AutoSize = true;
            lblTakeexamno.Font = new Font(Strings.FontDefault, 10.5F, FontStyle.Underline, GraphicsUnit.Point, (byte)134);
            lblTakeexamno.ForeColor = Color.White;
            lblTakeexamno.Location = new Point(571, 46);
            lblTakeexamno.Name = "lblTakeexamno";
            lblTakeexamno.Size = new Size(147, 14);
            lblTakeexamno.TabIndex = 8;
            lblTakeexamno.Text = Strings.StudentInfoPlaceholder;
            // 
            // lblStudent
            // 
            lblStudent.AutoSize = true;
            lblStudent.Font = new Font(Strings.FontDefault, 10.5F, FontStyle.Underline, GraphicsUnit.Point, (byte)134);
            lblStudent.ForeColor = Color.White;
            lblStudent.Location = new Point(570, 25);
            lblStudent.Name = "lblStudent";
            lblStudent.Size = new Size(147, 14);
            lblStudent.TabIndex = 7;
            lblStudent.Text = Strings.StudentInfoPlaceholder;
            // 
            // lblTakeexamnoCaption
            // 
            lblTakeexamnoCaption.AutoSize = true;
            lblTakeexamnoCaption.Font = new Font(Strings.FontDefault, 10.5F, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            lblTakeexamnoCaption.ForeColor = Color.White;
            lblTakeexamnoCaption.Location = new Point(500, 45);
            lblTakeexamnoCaption.Name = "lblTakeexamnoCaption";
            lblTakeexamnoCaption.Size = new Size(77, 14);
            lblTakeexamnoCaption.TabIndex = 6;
            lblTakeexamnoCaption.Text = Strings.TakeExamNoCaption;
            // 
            // lblStudentCaption
            // 
            lblStudentCaption.AutoSize = true;
            lblStudentCaption.Font = new Font(Strings.FontDefault, 10.5F, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            lblStudentCaption.ForeColor = Color.White;
            lblStudentCaption.Location = new Point(499, 22);
            lblStudentCaption.Name = "lblStudentCaption";
            lblStudentCaption.Size = new Size(77, 14);
            lblStudentCaption.TabIndex = 5;
            lblStudentCaption.Text = Strings.StudentCaption;
            // 
            // lblSubject
            // 
            lblSubject.AutoSize = true;
            lblSubject.Font = new Font(Strings.FontTitle, 14.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            lblSubject.ForeColor = Color.White;
            lblSubject.Location = new Point(147, 12);
            lblSubject.Name = "lblSubject";
            lblSubject.Size = new Size(177, 26);
            lblSubject.TabIndex = 4;
            lblSubject.Text = Strings.SubjectCaption;
            // 
            // lblSubTitle
            // 
            lblSubTitle.AutoSize = true;
            lblSubTitle.BackColor = Color.Transparent;
            lblSubTitle.ForeColor = Color.White;
            lblSubTitle.Location = new Point(150, 49);
            lblSubTitle.Name = "lblSubTitle";
            lblSubTitle.Size = new Size(113, 12);
            lblSubTitle.TabIndex = 3;
            lblSubTitle.Text = Strings.SubTitle;
            // 
            // pnlDrawer
            // 
            pnlDrawer.BackColor = Color.FromArgb(160, 160, 160);
            pnlDrawer.Controls.Add(flowDrawer);
            pnlDrawer.Controls.Add(flowDrawerHeader);
            pnlDrawer.Dock = DockStyle.Left;
            pnlDrawer.Location = new Point(0, 80);
            pnlDrawer.Name = "pnlDrawer";
            pnlDrawer.Size = new Size(210, 626);
            pnlDrawer.TabIndex = 28;
            // 
            // flowDrawer
            // 
            flowDrawer.Controls.Add(btnAnswerSheet);
            flowDrawer.Dock = DockStyle.Fill;
            flowDrawer.Location = new Point(0, 30);
            flowDrawer.Name = "flowDrawer";
            flowDrawer.Size = new Size(210, 596);
            flowDrawer.TabIndex = 2;
            // 
            // btnAnswerSheet
            // 
            btnAnswerSheet.BackColor = Color.White;
            btnAnswerSheet.Dock = DockStyle.Top;
            btnAnswerSheet.FlatAppearance.BorderColor = Color.White;
            btnAnswerSheet.FlatAppearance.BorderSize = 0;
            btnAnswerSheet.FlatAppearance.MouseDownBackColor = Color.White;
            btnAnswerSheet.FlatStyle = FlatStyle.Flat;
            btnAnswerSheet.Font = new Font(Strings.FontMenu, 10.5F, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            btnAnswerSheet.Image = (Image)resources.GetObject("btnAnswerSheet.Image");
            btnAnswerSheet.ImageAlign = ContentAlignment.MiddleLeft;
            btnAnswerSheet.Location = new Point(0, 10);
            btnAnswerSheet.Margin = new Padding(0, 10, 0, 0);
            btnAnswerSheet.Name = "btnAnswerSheet";
            btnAnswerSheet.Size = new Size(210, 40);
            btnAnswerSheet.TabIndex = 1;
            btnAnswerSheet.Text = Strings.AnswerSheet;
            btnAnswerSheet.TextAlign = ContentAlignment.MiddleLeft;
            btnAnswerSheet.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnAnswerSheet.UseVisualStyleBackColor = false;
            // 
            // flowDrawerHeader
            // 
            flowDrawerHeader.Controls.Add(btnShowQuestionRegion);
            flowDrawerHeader.Dock = DockStyle.Top;
            flowDrawerHeader.Location = new Point(0, 0);
            flowDrawerHeader.Name = "flowDrawerHeader";
            flowDrawerHeader.RightToLeft = RightToLeft.Yes;
            flowDrawerHeader.Size = new Size(210, 30);
            flowDrawerHeader.TabIndex = 1;
            // 
            // btnShowQuestionRegion
            // 
            btnShowQuestionRegion.FlatAppearance.BorderSize = 0;
            btnShowQuestionRegion.FlatStyle = FlatStyle.Flat;
            btnShowQuestionRegion.Image = (Image)resources.GetObject("btnShowQuestionRegion.Image");
            btnShowQuestionRegion.Location = new Point(182, 3);
            btnShowQuestionRegion.Name = "btnShowQuestionRegion";
            btnShowQuestionRegion.Size = new Size(25, 23);
            btnShowQuestionRegion.TabIndex = 0;
            btnShowQuestionRegion.UseVisualStyleBackColor = true;
            btnShowQuestionRegion.Click += btnShowQuestionRegion_Click;
            // 
            // pnlContent
            // 
            pnlContent.BackColor = Color.White;
            pnlContent.Controls.Add(pnlQuestion);
            pnlContent.Controls.Add(pnlAnalyze);
            pnlContent.Controls.Add(pnlFooter);
            pnlContent.Dock = DockStyle.Fill;
            pnlContent.Location = new Point(210, 80);
            pnlContent.Name = "pnlContent";
            pnlContent.Size = new Size(874, 626);
            pnlContent.TabIndex = 29;
            // 
            // pnlQuestion
            // 
            pnlQuestion.AutoScroll = true;
            pnlQuestion.BackColor = Color.White;
            pnlQuestion.Controls.Add(pnlOption4);
            pnlQuestion.Controls.Add(pnlOption3);
            pnlQuestion.Controls.Add(pnlOption2);
            pnlQuestion.Controls.Add(pnlOption1);
            pnlQuestion.Controls.Add(pnlTitle);
            pnlQuestion.Dock = DockStyle.Fill;
            pnlQuestion.Location = new Point(0, 0);
            pnlQuestion.Margin = new Padding(0);
            pnlQuestion.Name = "pnlQuestion";
            pnlQuestion.Size = new Size(874, 307);
            pnlQuestion.TabIndex = 32;
            // 
            // pnlOption4
            // 
            pnlOption4.AutoSize = true;
            pnlOption4.Controls.Add(rtbOption4);
            pnlOption4.Controls.Add(rtbOption4Back);
            pnlOption4.Controls.Add(rtbOption4Fill);
            pnlOption4.Controls.Add(pnlRadio4);
            pnlOption4.Dock = DockStyle.Top;
            pnlOption4.Location = new Point(0, 107);
            pnlOption4.Name = "pnlOption4";
            pnlOption4.Size = new Size(874, 27);
            pnlOption4.TabIndex = 10;
            // 
            // rtbOption4
            // 
            rtbOption4.BackColor = Color.White;
            rtbOption4.BorderStyle = BorderStyle.None;
            rtbOption4.Dock = DockStyle.Top;
            rtbOption4.Location = new Point(34, 0);
            rtbOption4.Name = "rtbOption4";
            rtbOption4.ReadOnly = true;
            rtbOption4.ScrollBars = RichTextBoxScrollBars.None;
            rtbOption4.Size = new Size(840, 27);
            rtbOption4.TabIndex = 25;
            rtbOption4.Text = "";
            rtbOption4.ContentsResized += rtbTitle_ContentsResized;
            // 
            // rtbOption4Back
            // 
            rtbOption4Back.BackColor = Color.White;
            rtbOption4Back.BorderStyle = BorderStyle.None;
            rtbOption4Back.Dock = DockStyle.Fill;
            rtbOption4Back.Location = new Point(34, 0);
            rtbOption4Back.Name = "rtbOption4Back";
            rtbOption4Back.ReadOnly = true;
            rtbOption4Back.Size = new Size(840, 27);
            rtbOption4Back.TabIndex = 24;
            rtbOption4Back.Text = "";
            // 
            // rtbOption4Fill
            // 
            rtbOption4Fill.BackColor = Color.White;
            rtbOption4Fill.BorderStyle = BorderStyle.None;
            rtbOption4Fill.Dock = DockStyle.Fill;
            rtbOption4Fill.Font = new Font(Strings.FontContent, 10.5F, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            rtbOption4Fill.Location = new Point(34, 0);
            rtbOption4Fill.Name = "rtbOption4Fill";
            rtbOption4Fill.ReadOnly = true;
            rtbOption4Fill.ScrollBars = RichTextBoxScrollBars.None;
            rtbOption4Fill.Size = new Size(840, 27);
            rtbOption4Fill.TabIndex = 23;
            rtbOption4Fill.Text = "";
            // 
            // pnlRadio4
            // 
            pnlRadio4.Controls.Add(rdoD);
            pnlRadio4.Dock = DockStyle.Left;
            pnlRadio4.Location = new Point(0, 0);
            pnlRadio4.Name = "pnlRadio4";
            pnlRadio4.Size = new Size(34, 27);
            pnlRadio4.TabIndex = 0;
            // 
            // rdoD
            // 
            rdoD.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            rdoD.AutoSize = true;
            rdoD.Location = new Point(14, 6);
            rdoD.Name = "rdoOption4";
            rdoD.Size = new Size(14, 13);
            rdoD.TabIndex = 19;
            rdoD.TabStop = true;
            rdoD.TextAlign = ContentAlignment.MiddleRight;
            rdoD.UseVisualStyleBackColor = true;
            rdoD.Click += option_Click;
            // 
            // pnlOption3
            // 
            pnlOption3.AutoSize = true;
            pnlOption3.Controls.Add(rtbOption3);
            pnlOption3.Controls.Add(rtbOption3Fill);
            pnlOption3.Controls.Add(pnlRadio3);
            pnlOption3.Dock = DockStyle.Top;
            pnlOption3.Location = new Point(0, 80);
            pnlOption3.Name = "pnlOption3";
            pnlOption3.Size = new Size(874, 27);
            pnlOption3.TabIndex = 9;
            // 
            // rtbOption3
            // 
            rtbOption3.BackColor = Color.White;
            rtbOption3.BorderStyle = BorderStyle.None;
            rtbOption3.Dock = DockStyle.Top;
            rtbOption3.Location = new Point(34, 0);
            rtbOption3.Name = "rtbOption3";
            rtbOption3.ReadOnly = true;
            rtbOption3.Size = new Size(840, 27);
            rtbOption3.TabIndex = 24;
            rtbOption3.Text = "";
            rtbOption3.ContentsResized += rtbTitle_ContentsResized;
            // 
            // rtbOption3Fill
            // 
            rtbOption3Fill.BackColor = Color.White;
            rtbOption3Fill.BorderStyle = BorderStyle.None;
            rtbOption3Fill.Dock = DockStyle.Fill;
            rtbOption3Fill.Font = new Font(Strings.FontContent, 10.5F, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            rtbOption3Fill.Location = new Point(34, 0);
            rtbOption3Fill.Name = "rtbOption3Fill";
            rtbOption3Fill.ReadOnly = true;
            rtbOption3Fill.ScrollBars = RichTextBoxScrollBars.None;
            rtbOption3Fill.Size = new Size(840, 27);
            rtbOption3Fill.TabIndex = 23;
            rtbOption3Fill.Text = "";
            // 
            // pnlRadio3
            // 
            pnlRadio3.Controls.Add(rdoC);
            pnlRadio3.Dock = DockStyle.Left;
            pnlRadio3.Location = new Point(0, 0);
            pnlRadio3.Name = "pnlRadio3";
            pnlRadio3.Size = new Size(34, 27);
            pnlRadio3.TabIndex = 0;
            // 
            // rdoC
            // 
            rdoC.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            rdoC.AutoSize = true;
            rdoC.Location = new Point(14, 6);
            rdoC.Name = "rdoOption3";
            rdoC.Size = new Size(14, 13);
            rdoC.TabIndex = 18;
            rdoC.TabStop = true;
            rdoC.TextAlign = ContentAlignment.MiddleRight;
            rdoC.UseVisualStyleBackColor = true;
            rdoC.Click += option_Click;
            // 
            // pnlOption2
            // 
            pnlOption2.AutoSize = true;
            pnlOption2.Controls.Add(rtbOption2);
            pnlOption2.Controls.Add(rtbOption2Fill);
            pnlOption2.Controls.Add(pnlRadio2);
            pnlOption2.Dock = DockStyle.Top;
            pnlOption2.Location = new Point(0, 54);
            pnlOption2.Name = "pnlOption2";
            pnlOption2.Size = new Size(874, 26);
            pnlOption2.TabIndex = 8;
            // 
            // rtbOption2
            // 
            rtbOption2.BackColor = Color.White;
            rtbOption2.BorderStyle = BorderStyle.None;
            rtbOption2.Dock = DockStyle.Top;
            rtbOption2.Location = new Point(34, 0);
            rtbOption2.Name = "rtbOption2";
            rtbOption2.ReadOnly = true;
            rtbOption2.Size = new Size(840, 26);
            rtbOption2.TabIndex = 24;
            rtbOption2.Text = "";
            rtbOption2.ContentsResized += rtbTitle_ContentsResized;
            // 
            // rtbOption2Fill
            // 
            rtbOption2Fill.BackColor = Color.White;
            rtbOption2Fill.BorderStyle = BorderStyle.None;
            rtbOption2Fill.Dock = DockStyle.Fill;
            rtbOption2Fill.Font = new Font(Strings.FontContent, 10.5F, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            rtbOption2Fill.Location = new Point(34, 0);
            rtbOption2Fill.Name = "rtbOption2Fill";
            rtbOption2Fill.ReadOnly = true;
            rtbOption2Fill.ScrollBars = RichTextBoxScrollBars.None;
            rtbOption2Fill.Size = new Size(840, 26);
            rtbOption2Fill.TabIndex = 23;
            rtbOption2Fill.Text = "";
            // 
            // pnlRadio2
            // 
            pnlRadio2.Controls.Add(rdoB);
            pnlRadio2.Dock = DockStyle.Left;
            pnlRadio2.Location = new Point(0, 0);
            pnlRadio2.Name = "pnlRadio2";
            pnlRadio2.Size = new Size(34, 26);
            pnlRadio2.TabIndex = 0;
            // 
            // rdoB
            // 
            rdoB.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            rdoB.AutoSize = true;
            rdoB.Location = new Point(14, 6);
            rdoB.Name = "rdoOption2";
            rdoB.Size = new Size(14, 13);
            rdoB.TabIndex = 17;
            rdoB.TabStop = true;
            rdoB.TextAlign = ContentAlignment.MiddleRight;
            rdoB.UseVisualStyleBackColor = true;
            rdoB.Click += option_Click;
            // 
            // pnlOption1
            // 
            pnlOption1.AutoSize = true;
            pnlOption1.Controls.Add(rtbOption1);
            pnlOption1.Controls.Add(rtbOption1Fill);
            pnlOption1.Controls.Add(pnlRadio1);
            pnlOption1.Dock = DockStyle.Top;
            pnlOption1.Location = new Point(0, 30);
            pnlOption1.Name = "pnlOption1";
            pnlOption1.Size = new Size(874, 24);
            pnlOption1.TabIndex = 7;
            // 
            // rtbOption1
            // 
            rtbOption1.BackColor = Color.White;
            rtbOption1.BorderStyle = BorderStyle.None;
            rtbOption1.Dock = DockStyle.Top;
            rtbOption1.Location = new Point(34, 0);
            rtbOption1.Name = "rtbOption1";
            rtbOption1.ReadOnly = true;
            rtbOption1.Size = new Size(840, 24);
            rtbOption1.TabIndex = 24;
            rtbOption1.Text = "";
            rtbOption1.ContentsResized += rtbTitle_ContentsResized;
            // 
            // rtbOption1Fill
            // 
            rtbOption1Fill.BackColor = Color.White;
            rtbOption1Fill.BorderStyle = BorderStyle.None;
            rtbOption1Fill.Dock = DockStyle.Fill;
            rtbOption1Fill.Font = new Font(Strings.FontContent, 10.5F, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            rtbOption1Fill.Location = new Point(34, 0);
            rtbOption1Fill.Name = "rtbOption1Fill";
            rtbOption1Fill.ReadOnly = true;
            rtbOption1Fill.ScrollBars = RichTextBoxScrollBars.None;
            rtbOption1Fill.Size = new Size(840, 24);
            rtbOption1Fill.TabIndex = 23;
            rtbOption1Fill.Text = "";
            // 
            // pnlRadio1
            // 
            pnlRadio1.Controls.Add(rdoA);
            pnlRadio1.Dock = DockStyle.Left;
            pnlRadio1.Location = new Point(0, 0);
            pnlRadio1.Name = "pnlRadio1";
            pnlRadio1.Size = new Size(34, 24);
            pnlRadio1.TabIndex = 0;
            // 
            // rdoA
            // 
            rdoA.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            rdoA.AutoSize = true;
            rdoA.Location = new Point(14, 6);
            rdoA.Name = "rdoOption1";
            rdoA.Size = new Size(14, 13);
            rdoA.TabIndex = 16;
            rdoA.TabStop = true;
            rdoA.TextAlign = ContentAlignment.MiddleRight;
            rdoA.UseVisualStyleBackColor = true;
            rdoA.Click += option_Click;
            // 
            // pnlTitle
            // 
            pnlTitle.AutoSize = true;
            pnlTitle.Controls.Add(pnlTitleText);
            pnlTitle.Controls.Add(pnlTitleNo);
            pnlTitle.Dock = DockStyle.Top;
            pnlTitle.Location = new Point(0, 0);
            pnlTitle.Name = "pnlTitle";
            pnlTitle.Size = new Size(874, 30);
            pnlTitle.TabIndex = 6;
            // 
            // pnlTitleText
            // 
            pnlTitleText.AutoSize = true;
            pnlTitleText.Controls.Add(rtbTitle);
            pnlTitleText.Dock = DockStyle.Top;
            pnlTitleText.Location = new Point(34, 0);
            pnlTitleText.Name = "pnlTitleText";
            pnlTitleText.Size = new Size(840, 30);
            pnlTitleText.TabIndex = 1;
            // 
            // rtbTitle
            // 
            rtbTitle.BackColor = Color.White;
            rtbTitle.BorderStyle = BorderStyle.None;
            rtbTitle.Dock = DockStyle.Top;
            rtbTitle.Font = new Font(Strings.FontContent, 10.5F, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            rtbTitle.Location = new Point(0, 0);
            rtbTitle.Name = "rtbTitle";
            rtbTitle.ReadOnly = true;
            rtbTitle.ScrollBars = RichTextBoxScrollBars.None;
            rtbTitle.Size = new Size(840, 30);
            rtbTitle.TabIndex = 24;
            rtbTitle.Text = "";
            rtbTitle.ContentsResized += rtbTitle_ContentsResized;
            // 
            // pnlTitleNo
            // 
            pnlTitleNo.Controls.Add(ucQuestionNoTitle);
            pnlTitleNo.Dock = DockStyle.Left;
            pnlTitleNo.Location = new Point(0, 0);
            pnlTitleNo.Name = "pnlTitleNo";
            pnlTitleNo.Size = new Size(34, 30);
            pnlTitleNo.TabIndex = 0;
            // 
            // ucQuestionNoTitle
            // 
            ucQuestionNoTitle.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ucQuestionNoTitle.BackColor = Color.Transparent;
            ucQuestionNoTitle.BackgroundImage = (Image)resources.GetObject("ucQuestionNoTitle.BackgroundImage");
            ucQuestionNoTitle.BackgroundImageLayout = ImageLayout.None;
            ucQuestionNoTitle.DisplayMode = DisplayMode.Done;
            ucQuestionNoTitle.Font = new Font(Strings.FontDefault, 9F);
            ucQuestionNoTitle.IconSize = IconSize.Small;
            ucQuestionNoTitle.IsShowLine = false;
            ucQuestionNoTitle.Location = new Point(11, 3);
            ucQuestionNoTitle.Margin = new Padding(0);
            ucQuestionNoTitle.Name = "ucQuestionNoTitle";
            ucQuestionNoTitle.No = 0;
            ucQuestionNoTitle.Question = null;
            ucQuestionNoTitle.Size = new Size(20, 20);
            ucQuestionNoTitle.TabIndex = 21;
            ucQuestionNoTitle.ClickHandler += ucQuestionNoTitle_ClickHandler;
            ucQuestionNoTitle.Load += ucQuestionNoTitle_Load;
            // 
            // pnlAnalyze
            // 
            pnlAnalyze.Controls.Add(rtbSolution);
            pnlAnalyze.Controls.Add(lblAnalyzeCaption);
            pnlAnalyze.Controls.Add(lblAnswer);
            pnlAnalyze.Dock = DockStyle.Bottom;
            pnlAnalyze.Location = new Point(0, 307);
            pnlAnalyze.Name = "pnlAnalyze";
            pnlAnalyze.Size = new Size(874, 218);
            pnlAnalyze.TabIndex = 33;
            // 
            // rtbSolution
            // 
            rtbSolution.BorderStyle = BorderStyle.None;
            rtbSolution.Dock = DockStyle.Fill;
            rtbSolution.Location = new Point(0, 45);
            rtbSolution.Name = "rtbSolution";
            rtbSolution.Size = new Size(874, 173);
            rtbSolution.TabIndex = 34;
            rtbSolution.Text = "";
            // 
            // lblAnalyzeCaption
            // 
            lblAnalyzeCaption.BackColor = Color.FromArgb(249, 249, 249);
            lblAnalyzeCaption.Dock = DockStyle.Top;
            lblAnalyzeCaption.Font = new Font(Strings.FontTitle, 10.5F, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            lblAnalyzeCaption.Location = new Point(0, 23);
            lblAnalyzeCaption.Name = "lblAnalyzeCaption";
            lblAnalyzeCaption.Size = new Size(874, 22);
            lblAnalyzeCaption.TabIndex = 35;
            lblAnalyzeCaption.Text = Strings.AnalyzeCaption;
            // 
            // lblAnswer
            // 
            lblAnswer.BackColor = Color.FromArgb(249, 249, 249);
            lblAnswer.Dock = DockStyle.Top;
            lblAnswer.Font = new Font(Strings.FontTitle, 10.5F, FontStyle.Bold);
            lblAnswer.ForeColor = Color.Black;
            lblAnswer.Location = new Point(0, 0);
            lblAnswer.Name = "lblAnswer";
            lblAnswer.Size = new Size(874, 23);
            lblAnswer.TabIndex = 33;
            lblAnswer.Text = Strings.AnswerCaption;
            // 
            // pnlFooter
            // 
            pnlFooter.Controls.Add(flowQuestion);
            pnlFooter.Controls.Add(pnlPager);
            pnlFooter.Dock = DockStyle.Bottom;
            pnlFooter.Location = new Point(0, 525);
            pnlFooter.Name = "pnlFooter";
            pnlFooter.Size = new Size(874, 101);
            pnlFooter.TabIndex = 4;
            // 
            // flowQuestion
            // 
            flowQuestion.BackColor = SystemColors.Control;
            flowQuestion.Dock = DockStyle.Fill;
            flowQuestion.Location = new Point(0, 0);
            flowQuestion.Name = "flowQuestion";
            flowQuestion.Size = new Size(680, 101);
            flowQuestion.TabIndex = 5;
            // 
            // pnlPager
            // 
            pnlPager.Controls.Add(pnlPagerBody);
            pnlPager.Controls.Add(pnlPagerSpacer);
            pnlPager.Dock = DockStyle.Right;
            pnlPager.Location = new Point(680, 0);
            pnlPager.Name = "pnlPager";
            pnlPager.Size = new Size(194, 101);
            pnlPager.TabIndex = 4;
            // 
            // pnlPagerBody
            // 
            pnlPagerBody.Controls.Add(tblNavigation);
            pnlPagerBody.Controls.Add(pnlPage);
            pnlPagerBody.Dock = DockStyle.Fill;
            pnlPagerBody.Location = new Point(10, 0);
            pnlPagerBody.Name = "pnlPagerBody";
            pnlPagerBody.Size = new Size(184, 101);
            pnlPagerBody.TabIndex = 1;
            // 
            // tblNavigation
            // 
            tblNavigation.ColumnCount = 2;
            tblNavigation.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tblNavigation.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tblNavigation.Controls.Add(btnNext, 1, 0);
            tblNavigation.Controls.Add(btnPrevious, 0, 0);
            tblNavigation.Dock = DockStyle.Fill;
            tblNavigation.Location = new Point(0, 47);
            tblNavigation.Name = "tblNavigation";
            tblNavigation.RowCount = 1;
            tblNavigation.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblNavigation.RowStyles.Add(new RowStyle(SizeType.Absolute, 54F));
            tblNavigation.Size = new Size(184, 54);
            tblNavigation.TabIndex = 1;
            // 
            // btnNext
            // 
            btnNext.Anchor = AnchorStyles.Left;
            btnNext.FlatAppearance.BorderSize = 0;
            btnNext.FlatStyle = FlatStyle.Flat;
            btnNext.Image = Resources.NextImage;
            btnNext.Location = new Point(92, 15);
            btnNext.Margin = new Padding(0);
            btnNext.Name = "btnNext";
            btnNext.Size = new Size(92, 23);
            btnNext.TabIndex = 1;
            btnNext.UseVisualStyleBackColor = true;
            btnNext.Click += btnNext_Click;
            // 
            // btnPrevious
            // 
            btnPrevious.Anchor = AnchorStyles.Right;
            btnPrevious.BackColor = Color.Transparent;
            btnPrevious.FlatAppearance.BorderSize = 0;
            btnPrevious.FlatStyle = FlatStyle.Flat;
            btnPrevious.Image = Resources.PreviousImage;
            btnPrevious.Location = new Point(3, 15);
            btnPrevious.Margin = new Padding(0);
            btnPrevious.Name = "btnPrevious";
            btnPrevious.Size = new Size(89, 23);
            btnPrevious.TabIndex = 0;
            btnPrevious.UseVisualStyleBackColor = false;
            btnPrevious.Click += btnPrevious_Click;
            // 
            // pnlPage
            // 
            pnlPage.Controls.Add(lblPage);
            pnlPage.Controls.Add(lblPageCaption);
            pnlPage.Dock = DockStyle.Top;
            pnlPage.Location = new Point(0, 0);
            pnlPage.Name = "pnlPage";
            pnlPage.Size = new Size(184, 47);
            pnlPage.TabIndex = 0;
            // 
            // lblPage
            // 
            lblPage.BackColor = Color.FromArgb(249, 249, 249);
            lblPage.Dock = DockStyle.Fill;
            lblPage.Font = new Font(Strings.FontDefault, 10.5F, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            lblPage.ForeColor = Color.FromArgb(240, 96, 0);
            lblPage.Location = new Point(62, 0);
            lblPage.Name = "lblPage";
            lblPage.Size = new Size(122, 47);
            lblPage.TabIndex = 2;
            lblPage.Text = Strings.PageCaption;
            lblPage.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblPageCaption
            // 
            lblPageCaption.BackColor = Color.FromArgb(249, 249, 249);
            lblPageCaption.Dock = DockStyle.Left;
            lblPageCaption.Font = new Font(Strings.FontTitle, 10.5F, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            lblPageCaption.Location = new Point(0, 0);
            lblPageCaption.Name = "lblPageCaption";
            lblPageCaption.Size = new Size(62, 47);
            lblPageCaption.TabIndex = 1;
            lblPageCaption.Text = Strings.PageTitle;
            lblPageCaption.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnlPagerSpacer
            // 
            pnlPagerSpacer.Dock = DockStyle.Left;
            pnlPagerSpacer.Location = new Point(0, 0);
            pnlPagerSpacer.Name = "pnlPagerSpacer";
            pnlPagerSpacer.Size = new Size(10, 101);
            pnlPagerSpacer.TabIndex = 0;
            // 
            // timer1
            // 
            timer1.Enabled = true;
            timer1.Interval = 1000;
            timer1.Tick += timer1_Tick;
            // 
            // ChoiceFrm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1200, 709);
            this.Controls.Add(pnlContent);
            this.Controls.Add(pnlDrawer);
            this.Controls.Add(pnlTime);
            this.Controls.Add(lblBottomLine);
            this.Controls.Add(pnlHeader);
            FormBorderStyle = FormBorderStyle.None;
            this.Name = "ChoiceFrm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ChoiceFrm";
            WindowState = FormWindowState.Maximized;
            Load += ChoiceFrm_Load;
            pnlTime.ResumeLayout(false);
            pnlHeader.ResumeLayout(false);
            pnlHeaderRight.ResumeLayout(false);
            pnlHeaderRight.PerformLayout();
            pnlToolbar.ResumeLayout(false);
            pnlHeaderLeft.ResumeLayout(false);
            pnlHeaderLeft.PerformLayout();
            pnlDrawer.ResumeLayout(false);
            flowDrawer.ResumeLayout(false);
            flowDrawerHeader.ResumeLayout(false);
            pnlContent.ResumeLayout(false);
            pnlQuestion.ResumeLayout(false);
            pnlQuestion.PerformLayout();
            pnlOption4.ResumeLayout(false);
            pnlRadio4.ResumeLayout(false);
            pnlRadio4.PerformLayout();
            pnlOption3.ResumeLayout(false);
            pnlOption3.PerformLayout();
            pnlRadio3.ResumeLayout(false);
            pnlRadio3.PerformLayout();
            pnlOption2.ResumeLayout(false);
            pnlRadio2.ResumeLayout(false);
            pnlRadio2.PerformLayout();
            pnlOption1.ResumeLayout(false);
            pnlRadio1.ResumeLayout(false);
            pnlRadio1.PerformLayout();
            pnlTitle.ResumeLayout(false);
            pnlTitle.PerformLayout();
            pnlTitleText.ResumeLayout(false);
            pnlTitleNo.ResumeLayout(false);
            pnlAnalyze.ResumeLayout(false);
            pnlFooter.ResumeLayout(false);
            pnlPager.ResumeLayout(false);
            pnlPagerBody.ResumeLayout(false);
            tblNavigation.ResumeLayout(false);
            pnlPage.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
