/*
 * Builds the start window's seven tiles. Each tile opens its window through FormHelper.ShowNext,
 * with this form passed as the one it opens from. SetQuestions, also used by FrmLogin, turns a set
 * number into questions grouped by type. CreateSetsForm builds the whole-paper set picker, which
 * reads its exam history again each time it is shown.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AppHost;
using Wellazo.Collections;
using Wellazo.Exams.DataAccess;
using Wellazo.Exams.DataAccess.Contexts;
using Wellazo.Exams.Dratetra.UserControls;
using Wellazo.Windows.Forms;

namespace Wellazo.Exams.Dratetra
{
    /// <summary>
    /// The start window: a tile per kind of practice, each opening its window in place of this
    /// one until that window closes.
    /// </summary>
    public class MainFrm : Form
    {
        private readonly ExamDbContext context;
        private UCMainContent ucMainContent;

        public MainFrm(ExamDbContext context)
        {
            this.context = context;
            InitializeComponent();
            // The paper is read once here, and every tile's handler uses this same instance.
            var paper = ExamLauncher.GetCurrentPaper();
            ucMainContent.AddMainButton(new MainButton(TileIcon("knowledge"), "知识点练习", "按知识点抽取选择题练习", (s, e) =>
                FormHelper.ShowNext(this, ExamLauncher.KnowledgeFrm = new KnowledgeFrm())));
            ucMainContent.AddMainButton(new MainButton(TileIcon("operation"), "操作题练习", "按题型逐套练习操作题", (s, e) =>
                FormHelper.ShowNext(this, new SpeicalExamForm(paper, true))));
            ucMainContent.AddMainButton(new MainButton(TileIcon("collect"), "我的收藏", "练习收藏过的试题", (s, e) =>
                FormHelper.ShowNext(this, new SpeicalExamForm(paper, false))));
            ucMainContent.AddMainButton(new MainButton(TileIcon("paper"), "整卷练习", "选择一套试卷完整练习", (s, e) =>
                FormHelper.ShowNext(this, CreateSetsForm(paper))));
            ucMainContent.AddMainButton(new MainButton(TileIcon("virtual"), "模拟考试", "按考试时间进行模拟考试", (s, e) =>
                FormHelper.ShowNext(this, new FrmLogin(paper))));
            ucMainContent.AddMainButton(new MainButton(TileIcon("note"), "我的笔记", "查看和整理笔记", (s, e) =>
                FormHelper.ShowNext(this, new FrmMyNote())));
            ucMainContent.AddMainButton(new MainButton(TileIcon("ability"), "能力分析", "查看练习和考试情况", (s, e) =>
                FormHelper.ShowNext(this, new FrmAbility())));
        }

        /// <summary>
        /// The questions of one set, grouped by type in the paper's order and numbered within each
        /// type, with the choice answers and the done and marked flags of an earlier sitting cleared.
        /// </summary>
        internal static GroupDictionary<QuestionType, Question> SetQuestions(ExamDbContext context, PaperSolution paper, int setNo)
        {
            // The set's questions are loaded once and sorted by SourceNo, so numbering within each
            // type follows that order; the filter below compares QuestionType references, which
            // match because the context tracks one instance per entity.
            var inSet = context.SetInfos.Where(s => s.No == setNo).Select(s => s.Question).OrderBy(q => q.SourceNo).ToList();
            var questions = new GroupDictionary<QuestionType, Question>();
            // Distinct keeps a type once even if the paper lists it for several subjects; groups
            // follow the paper's order, and questions of types the paper lacks are dropped.
            foreach (var type in paper.SolutionQuestiontypes.Select(t => t.QuestionType).Distinct())
            {
                // Numbering restarts for each type: choice questions with SourceNo 3 and 7 become
                // 1 and 2, and an operation question with SourceNo 5 becomes 1.
                int no = 0;
                foreach (var question in inSet.Where(q => q.QuestionType == type))
                {
                    question.QuestionNo = ++no;
                    // StudentAnswer is a mapped column, so the cleared value reaches the database
                    // if the context is saved later.
                    question.StudentAnswer = null;
                    question.IsMarked = question.IsDone = false;
                    questions.Add(type, question);
                }
            }
            return questions;
        }

        /// <summary>
        /// The sets of the paper with the whole-paper exams taken on each; a set's button starts it.
        /// </summary>
        private Form CreateSetsForm(PaperSolution paper)
        {
            var grid = new UCGrid { Dock = DockStyle.Fill };
            var form = new Form { Text = "整卷练习", ClientSize = new Size(700, 420), StartPosition = FormStartPosition.CenterScreen };
            form.Controls.Add(grid);
            // The history is read again whenever the form becomes visible, so returning from an
            // exam shows that latest sitting.
            form.VisibleChanged += (s, e) =>
            {
                if (form.Visible)
                {
                    // Virtual exams are excluded and grouping runs in memory; each set yields its
                    // number of sittings and the latest one's scores, e.g. three sittings with the
                    // newest scoring 80 give Times 3, Score 80.
                    var history = context.ExamHistory.Where(h => !h.VirtualExam).ToList().GroupBy(h => h.SetNo)
                        .Select(g => g.OrderByDescending(h => h.LastExamTime).Select(h => new ExamHistoryRecord
                        {
                            SetNo = g.Key,
                            Times = g.Count(),
                            Score = h.LastScore,
                            TotalScore = h.TotalScore,
                            LastTime = h.LastExamTime
                        }).First());
                    // DefaultIfEmpty(0) makes the highest set number 0 when SetInfos is empty.
                    grid.Bind(history, context.SetInfos.Select(i => i.No).DefaultIfEmpty(0).Max());
                }
            };
            grid.OnStartExam += (s, e) =>
                FormHelper.ShowNext(form, new GeneralExamForm(paper, SetQuestions(context, paper, e.SetNo), new Student(), ExamMode.General, e.SetNo));
            return form;
        }

        private static string TileIcon(string name)
        {
            // This builds only the path; whether the image exists is not checked here.
            return Path.Combine(Application.StartupPath, "Images", name + ".png");
        }

        private void InitializeComponent()
        {
            ucMainContent = new UCMainContent();
            SuspendLayout();
            ucMainContent.Dock = DockStyle.Fill;
            ucMainContent.Name = "ucMainContent";
            Controls.Add(ucMainContent);
            ClientSize = new Size(1020, 640);
            StartPosition = FormStartPosition.CenterScreen;
            Name = "MainFrm";
            Text = Properties.Settings.Default.Subject;
            ResumeLayout(false);
        }
    }
}
