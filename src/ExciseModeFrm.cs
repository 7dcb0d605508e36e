/*
 * Lets the user choose which questions of a knowledge node to practise, shows a count for each
 * choice, and launches a practice session. Load maps each of the three mode buttons to its count
 * badge and ChoiceQuestionMode, fills the badges from Node.Value and preselects the not-done mode.
 * Clicking a mode button highlights it, stores it in btnInnerMode and Mode, and enables Start only
 * when that button's badge count is above zero. Start hands StartExcise to the host, which filters
 * questions by Mode and shows ChoiceFrm modally while this form is hidden, then refreshes the
 * badges. Subject and Node must be set before the form loads.
 */
using AppHost;
using Wellazo.Exams.DataAccess;
using Wellazo.Exams.Dratetra.UserControls;
using Wellazo.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Wellazo.Collections.Trees;

namespace Wellazo.Exams.Dratetra
{
    public partial class ExciseModeFrm : Form
    {
        public ExciseModeFrm()
        {
            InitializeComponent();

            // This list only drives SetButtonBorderColor's loop, so every button in it gets either
            // the selected or the unselected look.
            this.btns = new List<Button>() { this.btnAll, this.btnRight, this.btnError };
        }

        /// <summary>
        /// Built in Load, so it is null until then; each entry pairs a button with its count badge
        /// and the mode it selects.
        /// </summary>
        IDictionary<Button, Tuple<UCQuestionNo, ChoiceQuestionMode>> buttonModes;

        public QuestionType QuestionType { get; set; }

        int type;

        /// <summary>
        /// The selected mode button; Start's enabled state is checked against this button's badge.
        /// </summary>
        Button btnInnerMode;

        IList<Button> btns;

        /// <summary>
        /// 获取或设置节点。
        /// </summary>
        public TreeNode<Knowledge> Node { get; set; }

        /// <summary>
        /// 获取或设置科目。
        /// </summary>
        public Subject Subject { get; set; }

        /// <summary>
        /// 获取或设置选择题的模式。
        /// </summary>
        public ChoiceQuestionMode Mode { get; set; }

        /// <summary>
        /// 设置按钮边框的颜色。
        /// </summary>
        /// <param name="btns">所有按钮。</param>
        /// <param name="current">当前按钮</param>
        private void SetButtonBorderColor(IList<Button> btns, Button current)
        {
            // These colours match the designer defaults, where btnRight starts with the selected
            // look.
            foreach (var b in btns)
            {
                if (b == current)
                {
                    b.FlatAppearance.BorderColor = Color.FromArgb(240, 96, 0);
                    b.BackColor = Color.White;
                }
                else
                {
                    b.FlatAppearance.BorderColor = Color.FromArgb(224, 224, 224);
                    b.BackColor = Color.FromArgb(250, 250, 250);
                }
            }
        }

        private void ExciseModeFrm_Load(object sender, EventArgs e)
        {
            // Assigning btnInnerMode inside the initializer makes btnRight the default selection,
            // which agrees with Mode being set to NoDone below.
            this.buttonModes = new Dictionary<Button, Tuple<UCQuestionNo, ChoiceQuestionMode>>
            {
                { this.btnAll, Tuple.Create(this.already, ChoiceQuestionMode.Done ) },
                { this.btnInnerMode=this.btnRight, Tuple.Create(this.notDo, ChoiceQuestionMode.NoDone ) },
                { this.btnError, Tuple.Create(this.error, ChoiceQuestionMode.Error ) }
            };

            this.knowledge.Text = string.Format("科目：{0}，知识点；{1}", this.Subject.Name, this.Node.Value.Name);
            // Centres the auto-sized label; for example, a 300-pixel-wide label in the 763-pixel
            // panel gets Left = (763 - 300) / 2 = 231.
            this.knowledge.Left = (this.titlePanel.Width - this.knowledge.Width) / 2;
            this.knowledge.Top = (this.titlePanel.Height - this.knowledge.Height) / 2;
            this.close.Top = this.knowledge.Top;
            // Right-aligns close with the label's right edge: with the label at 231 and 300 wide
            // and close 49 wide, Left = 231 + 300 - 49 = 482.
            this.close.Left = this.knowledge.Left + this.knowledge.Width - this.close.Width;

            this.already.No = Node.Value.TotalExcisedCount;
            // Not-done is derived from the totals: 50 questions with 20 practised gives 30.
            this.notDo.No = Node.Value.TotalCount - this.already.No;
            this.error.No = Node.Value.TotalErrorCount;

            this.Mode = ChoiceQuestionMode.NoDone;
            // With no unpractised questions, Start is disabled from the outset.
            this.btnStart.Enabled = this.buttonModes[this.btnInnerMode].Item1.No > 0;
        }

        /// <summary>
        /// 绘制头部
        /// </summary>
        private void Draw(Panel panel, Graphics graphics)
        {
            // Only the third BoundaryStyle argument is set, to a 1-pixel dotted gray line; the
            // other three stay at their defaults.
            ControlPaintHelper.DrawBorder(panel, graphics, new BorderDrawStyle(default(BoundaryStyle), default(BoundaryStyle), new BoundaryStyle(Color.Gray, ButtonBorderStyle.Dotted, 1), default(BoundaryStyle)));
        }

        private void Panel_Paint(object sender, PaintEventArgs e)
        {
            Draw(sender as Panel, e.Graphics);
        }

        private void BtnStart_Click(object sender, EventArgs e)
        {
            ExamLauncher.GetHost().StartAction(new Action(this.StartExcise));
        }

        private void StartExcise()
        {
            // Collects the Id of each knowledge node the depth-first traversal from Node visits,
            // so the query below spans that whole subtree.
            var knowledgeIds = new Tree<TreeNode<Knowledge>>(Node).DepthFirstTraversal().Select(o => o.Value.Id).ToList();
            // The base query stays an IQueryable, so the mode filters below are composed onto it
            // before anything runs.
            IQueryable<Question> questions = from c in ExamLauncher.DbContext.Questions
                                             where knowledgeIds.Contains(c.Knowledge.Id) && c.QuestionType.IsOperationType == false
                                             orderby c.SourceNo
                                             select c;
            // NoDone, and any value other than Done or Error, falls to the last branch, which
            // keeps only questions never extracted.
            if (Mode == ChoiceQuestionMode.Done)
            {
                questions = from c in questions
                            where c.ExtractionTimes > 0
                            select c;
            }
            else
            {
                if (Mode == ChoiceQuestionMode.Error)
                {
                    questions = from c in questions
                                where c.ErrorTimes > 0
                                select c;
                }
                else
                {
                    questions = from c in questions
                                where c.ExtractionTimes == 0
                                select c;
                }
            }
            var cf = new ChoiceFrm(questions, ExamMode.Excise, null);
            // ShowDialog blocks until the practice form closes; the counts are then re-read from
            // Node.Value before this form is shown again.
            this.Hide();
            cf.ShowDialog();
            cf.Dispose();

            //已答
            this.already.No = Node.Value.TotalExcisedCount;
            this.notDo.No = Node.Value.TotalCount - this.already.No;
            this.error.No = Node.Value.TotalErrorCount;

            // This only disables Start; if the selected badge is still above zero, Start keeps its
            // current state.
            if (this.buttonModes[this.btnInnerMode].Item1.No == 0)
            {
                this.btnStart.Enabled = false;
            }
            this.Show();
        }

        private void BtnQuestion_Click(object sender, EventArgs e)
        {
            // The assignment inside the call records the clicked button as the selection before
            // the highlight is applied.
            this.SetButtonBorderColor(this.btns, this.btnInnerMode = sender as Button);
            this.Mode = this.buttonModes[sender as Button].Item2;
            this.btnStart.Enabled = this.buttonModes[sender as Button].Item1.No > 0;
        }
    }
}
