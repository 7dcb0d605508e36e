/*
 * Drives the answering area. BuildQuestionTypeButtons fills a row of type buttons, and clicking
 * one (SelectType) clears the number tiles and the question text and raises QuestionTypeChange,
 * whose listener can then fill the tiles with InitQuestionNos. Clicking a tile calls ShowQuestion,
 * which shows the title, enlarges that tile, extracts an operation question's work files and
 * raises QuestionChanged. For a choice type, the enter button raises StartExam, and
 * DisableEnterExam records the type so that its button stays disabled whenever the type is
 * selected again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Wellazo.Exams.DataAccess;
using ZipArchives;

namespace Wellazo.Exams.Dratetra.UserControls
{
    /// <summary>
    /// Carries the question just shown to the QuestionChanged listeners.
    /// </summary>
    public class QuestionEventArgs : EventArgs
    {
        public Question Question { get; set; }
    }

    /// <summary>
    /// The answering area: a button per question type, the question numbers of the chosen type and
    /// the question shown; a choice type shows the button that enters its answering window.
    /// </summary>
    public class UCOperation : UserControl
    {
        /// <summary>
        /// Maps each type button to its question type; SelectType, SetQuestionType and the enter
        /// button all look the type up here, and BuildQuestionTypeButtons rebuilds it from scratch.
        /// </summary>
        private readonly IDictionary<Button, QuestionType> typeButtons = new Dictionary<Button, QuestionType>();
        /// <summary>
        /// Holds the types whose answering window was entered. It is never cleared, so it outlasts
        /// a rebuild of the buttons.
        /// </summary>
        private readonly ISet<QuestionType> enteredTypes = new HashSet<QuestionType>();
        /// <summary>
        /// Holds the tiles of the current type only; it is cleared whenever a type is selected or
        /// the tiles are rebuilt, so ShowQuestion resizes just these.
        /// </summary>
        private readonly IDictionary<Question, UCQuestionNo> questionNos = new Dictionary<Question, UCQuestionNo>();
        private Button selectedButton;
        private bool selectFirstDefault;
        private bool isHideOtherQuestionTypeButton;
        private FlowLayoutPanel pnlTypes;
        private FlowLayoutPanel pnlNos;
        private RichTextBox rtbQuestion;
        private Button btnEnterExam;

        public event QuestionTypeEventHandler QuestionTypeChange;
        public event QuestionEventHandler QuestionChanged;
        public event QuestionTypeEventHandler StartExam;

        public UCOperation()
        {
            InitializeComponent();
        }

        /// <summary>
        /// True: every choice type has its own button and enters its own questions. False: the
        /// choice types share one button.
        /// </summary>
        public bool BuildAllExeButton { get; set; }

        /// <summary>
        /// True when the form has already extracted every question's work files; otherwise each
        /// operation question's files are extracted when it is shown.
        /// </summary>
        public bool ExtractAll { get; set; }

        /// <summary>
        /// The folder that work files are extracted into.
        /// </summary>
        public string StudentExamPath { get; set; }

        public bool IsHideOtherQuestionTypeButton
        {
            get { return isHideOtherQuestionTypeButton; }
            // The setter stores nothing itself; each of the two methods sets the field. Hiding
            // while no type is chosen passes null, which hides every button.
            set
            {
                if (value)
                {
                    HideOtherQuestionTypeButton(selectedButton);
                }
                else
                {
                    ShowAllTypes();
                }
            }
        }

        /// <summary>
        /// A button per question type of the paper, in the paper's order; in practice (excise) only
        /// the operation types. With selectFirstDefault the first type is chosen when the control
        /// is shown, unless a type was chosen before.
        /// </summary>
        public void BuildQuestionTypeButtons(PaperSolution solution, bool excise, bool selectFirstDefault)
        {
            this.selectFirstDefault = selectFirstDefault;
            pnlTypes.Controls.Clear();
            typeButtons.Clear();
            bool choiceAdded = false;
            // A type that the solution lists more than once gets a single button.
            foreach (var type in solution.SolutionQuestiontypes.Select(t => t.QuestionType).Distinct())
            {
                // In excise mode, choice types are skipped entirely. Otherwise, unless
                // BuildAllExeButton is set, only the first choice type gets a button, with a
                // generic label. For example, choice types A and B and operation type C give two
                // buttons: 选择题 (mapped to A) and C.
                if (!type.IsOperationType && (excise || (choiceAdded && !BuildAllExeButton)))
                {
                    continue;
                }
                // The |= keeps the flag set once any choice type has been added.
                choiceAdded |= !type.IsOperationType;
                var button = new Button
                {
                    Text = type.IsOperationType || BuildAllExeButton ? type.Name : "选择题",
                    AutoSize = true,
                    Height = 30,
                    Margin = new Padding(8, 5, 0, 0),
                    FlatStyle = FlatStyle.Flat,
                    BackColor = Color.FromArgb(250, 250, 250)
                };
                // Each iteration declares its own button, so every click selects the button that
                // was clicked.
                button.Click += (s, e) => SelectType(button);
                typeButtons.Add(button, type);
                pnlTypes.Controls.Add(button);
            }
        }

        public void SetQuestionType(QuestionType questionType)
        {
            // On a dictionary, FirstOrDefault yields a default pair with a null Key when no button
            // maps to the type, for example a choice type skipped in excise mode or folded into
            // the shared button; the call then does nothing.
            var button = typeButtons.FirstOrDefault(b => b.Value == questionType).Key;
            if (button != null)
            {
                SelectType(button);
            }
        }

        /// <summary>
        /// A numbered tile per question; a click shows that question.
        /// </summary>
        public void InitQuestionNos(IList<Question> questions)
        {
            pnlNos.Controls.Clear();
            questionNos.Clear();
            for (int i = 0; i < questions.Count; i++)
            {
                var question = questions[i];
                var tile = new UCQuestionNo
                {
                    No = question.QuestionNo > 0 ? question.QuestionNo : i + 1,
                    Size = new Size(30, 30),
                    Margin = new Padding(5),
                    Question = question
                };
                tile.ClickHandler += (s, e) => ShowQuestion(question);
                questionNos.Add(question, tile);
                pnlNos.Controls.Add(tile);
            }
        }

        public void ShowQuestion(Question question)
        {
            // Clearing the box first means that a null question leaves it empty rather than
            // showing the previous text.
            rtbQuestion.Rtf = "";
            if (question == null)
            {
                return;
            }
            rtbQuestion.Rtf = question.Title;
            foreach (var tile in questionNos)
            {
                tile.Value.IconSize = tile.Key == question ? IconSize.Large : IconSize.Small;
            }
            if (question.QuestionType.IsOperationType)
            {
                // Just viewing an operation question marks it done, which FrmProcess counts as
                // answered.
                question.IsDone = true;
                // The archive is extracted again and FileNames replaced each time the question is
                // shown.
                if (!ExtractAll)
                {
                    question.FileNames = ZipExtractor.ExtractArchive(question.SourceAttach, StudentExamPath);
                }
            }
            if (QuestionChanged != null)
            {
                QuestionChanged(this, new QuestionEventArgs { Question = question });
            }
        }

        public void HideOtherQuestionTypeButton(Button button)
        {
            foreach (var other in typeButtons.Keys)
            {
                other.Visible = other == button;
            }
            isHideOtherQuestionTypeButton = true;
        }

        public void ShowAllTypes()
        {
            foreach (var button in typeButtons.Keys)
            {
                button.Visible = true;
            }
            isHideOtherQuestionTypeButton = false;
        }

        /// <summary>
        /// The chosen choice type cannot be entered again.
        /// </summary>
        public void DisableEnterExam()
        {
            if (selectedButton != null)
            {
                // Records the type so that SelectType keeps the button disabled when this type is
                // chosen again; the button itself is disabled at once.
                enteredTypes.Add(typeButtons[selectedButton]);
            }
            btnEnterExam.Enabled = false;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Runs when the control is first loaded. The selectedButton check keeps a type chosen
            // earlier, for example through SetQuestionType, from being replaced by the first one.
            if (selectFirstDefault && selectedButton == null && typeButtons.Count > 0)
            {
                SelectType(typeButtons.Keys.First());
            }
        }

        private void SelectType(Button button)
        {
            selectedButton = button;
            foreach (var other in typeButtons.Keys)
            {
                // Only the selected button gets the orange border; FlatAppearance takes effect
                // because the buttons use FlatStyle.Flat.
                other.FlatAppearance.BorderColor = other == button ? Color.FromArgb(240, 96, 0) : Color.FromArgb(224, 224, 224);
            }
            var type = typeButtons[button];
            pnlNos.Controls.Clear();
            questionNos.Clear();
            rtbQuestion.Rtf = "";
            // The enter button appears only for choice types, and it is disabled for types already
            // in enteredTypes.
            btnEnterExam.Visible = !type.IsOperationType;
            btnEnterExam.Enabled = !enteredTypes.Contains(type);
            if (QuestionTypeChange != null)
            {
                QuestionTypeChange(this, new QuestionTypeEventArgs { QuestionType = type, Button = button });
            }
        }

        private void BtnEnterExam_Click(object sender, EventArgs e)
        {
            if (StartExam != null && selectedButton != null)
            {
                StartExam(this, new QuestionTypeEventArgs { QuestionType = typeButtons[selectedButton], Button = selectedButton });
            }
        }

        /// <summary>
        /// Docked controls are laid out from the last added to the first, so pnlTypes sits at the
        /// top, pnlNos sits below it and rtbQuestion fills the rest. btnEnterExam, added first,
        /// sits in front of the text box.
        /// </summary>
        private void InitializeComponent()
        {
            pnlTypes = new FlowLayoutPanel();
            pnlNos = new FlowLayoutPanel();
            rtbQuestion = new RichTextBox();
            btnEnterExam = new Button();
            SuspendLayout();
            pnlTypes.Dock = DockStyle.Top;
            pnlTypes.Height = 40;
            pnlTypes.BackColor = Color.FromArgb(246, 246, 246);
            pnlTypes.Name = "pnlTypes";
            pnlNos.Dock = DockStyle.Top;
            pnlNos.Height = 41;
            pnlNos.Name = "pnlNos";
            rtbQuestion.Dock = DockStyle.Fill;
            rtbQuestion.ReadOnly = true;
            rtbQuestion.BorderStyle = BorderStyle.None;
            rtbQuestion.BackColor = Color.White;
            rtbQuestion.Name = "rtbQuestion";
            btnEnterExam.Text = "进入答题";
            btnEnterExam.Size = new Size(160, 45);
            btnEnterExam.Anchor = AnchorStyles.None;
            btnEnterExam.Location = new Point(300, 220);
            btnEnterExam.BackColor = Color.FromArgb(240, 96, 0);
            btnEnterExam.ForeColor = Color.White;
            btnEnterExam.FlatStyle = FlatStyle.Flat;
            btnEnterExam.Visible = false;
            btnEnterExam.Name = "btnEnterExam";
            btnEnterExam.Click += BtnEnterExam_Click;
            Controls.Add(btnEnterExam);
            Controls.Add(rtbQuestion);
            Controls.Add(pnlNos);
            Controls.Add(pnlTypes);
            BackColor = Color.White;
            Name = "UCOperation";
            Size = new Size(784, 536);
            ResumeLayout(false);
        }
    }
}
