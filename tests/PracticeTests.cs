/*
 * Drives the practice forms against a fresh bank and checks how answers are graded, stored and
 * counted. Each test builds its own Bank and runs form code inside Ui.Run, so every form lives on
 * the message-loop thread. StartExcise shows the answering window modally, so tests register
 * Ui.When handlers beforehand to act on that window while StartExcise waits. Tile counts are read
 * through private fields. After the forms close, entities are reloaded from the context to see
 * what was saved.
 */
using System.Linq;
using System.Windows.Forms;
using Wellazo.Collections.Trees;
using Wellazo.Exams.DataAccess;
using Wellazo.Exams.Dratetra;
using Wellazo.Exams.Dratetra.UserControls;
using Xunit;

namespace Tests
{
    [Trait("Needs", "Database")]
    public class PracticeTests
    {
        /// <summary>
        /// Finds the node of a point in the knowledge tree of the Basics subject, the kind of value
        /// ExciseModeFrm takes as Node. Either Single throws if the subject or the point is missing
        /// or appears twice.
        /// </summary>
        private static TreeNode<Knowledge> Node(Bank bank, Knowledge point)
        {
            var tree = Knowledge.KnowledgeTree(bank.Context, bank.Paper).Single(t => t.Key == bank.Basics).Value;
            return new Tree<TreeNode<Knowledge>>(tree.Root).DepthFirstTraversal().Single(n => n.Value == point);
        }

        /// <summary>
        /// Reads the number on one of the form's UCQuestionNo tiles, named by its field, such as
        /// notDo, already or error.
        /// </summary>
        private static int Count(ExciseModeFrm form, string tile)
        {
            return Ui.Field<UCQuestionNo>(form, tile).No;
        }

        [Fact]
        public void StartExciseGradesEachPickAndRefreshesTheCounts()
        {
            using (var bank = new Bank())
            {
                // History holds the first two questions, with right bits 1 and 2, and Kinds holds
                // the third, so starting from Overview takes in all three.
                var first = bank.ChoiceQuestion(bank.History, 1, 1);
                var second = bank.ChoiceQuestion(bank.History, 2, 2);
                bank.ChoiceQuestion(bank.Kinds, 4, 3);
                Ui.Run(() =>
                {
                    var form = new ExciseModeFrm { Node = Node(bank, bank.Overview), Subject = bank.Basics };
                    form.Show();
                    Assert.Equal(3, Count(form, "notDo"));
                    string time = null;
                    // The handler must be registered before StartExcise, because the answering
                    // window is shown modally. The handler runs from the poll timer while that
                    // window's loop pumps, and closing the window lets StartExcise return.
                    Ui.When<ChoiceFrm>(choice =>
                    {
                        // With 1 min 4 s set, one tick is expected to make the label read 01:05;
                        // that is checked only after StartExcise returns.
                        choice.TimeSpan = new System.TimeSpan(0, 1, 4);
                        Ui.Call(choice, "timer1_Tick", null, System.EventArgs.Empty);
                        time = Ui.Field<Label>(choice, "lblTime").Text;
                        var drawer = Ui.Field<Button>(choice, "btnShowQuestionRegion");
                        // The first click closes the drawer and the second opens it again, which
                        // shows the flow panel.
                        drawer.PerformClick();
                        // Closed, the drawer keeps its button.
                        Assert.Equal(25, Ui.Field<Panel>(choice, "pnlDrawer").Width);
                        drawer.PerformClick();
                        Assert.True(Ui.Field<FlowLayoutPanel>(choice, "flowDrawer").Visible);
                        // Bit 1 is right for the first question and moves Current to 1. Bit 8 is
                        // wrong for the second, whose answer is 2, and the analysis panel shows.
                        Ui.Pick(choice, 1);
                        Assert.Equal(1, choice.Current);
                        Ui.Pick(choice, 8);
                        Assert.True(Ui.Field<Panel>(choice, "pnlAnalyze").Visible);
                        choice.Close();
                    });
                    Ui.Call(form, "StartExcise");
                    Assert.Equal("01:05", time);
                    // Two questions answered, one left, and one answered wrongly.
                    Assert.Equal(2, Count(form, "already"));
                    Assert.Equal(1, Count(form, "notDo"));
                    Assert.Equal(1, Count(form, "error"));
                    form.Close();
                });
                // Reload re-reads the rows from the database, so the checks below see what was
                // saved and not only what was set in memory.
                bank.Context.Entry(first).Reload();
                bank.Context.Entry(second).Reload();
                bank.Context.Entry(bank.History).Reload();
                // StudentAnswer holds the picked bit as text, ExtractionTimes the draws and
                // ErrorTimes the mistakes.
                Assert.Equal(new object[] { "1", 1, 0 }, new object[] { first.StudentAnswer, first.ExtractionTimes, first.ErrorTimes });
                Assert.Equal(new object[] { "8", 1, 1 }, new object[] { second.StudentAnswer, second.ExtractionTimes, second.ErrorTimes });
                Assert.Equal(2, bank.History.ExcisedCount);
                Assert.Equal(1, bank.History.ErrorCount);
            }
        }

        [Fact]
        public void ErrorTimesTurnsNegativeWhenPutRightAndResumesOnTheNextMistake()
        {
            using (var bank = new Bank())
            {
                var question = bank.ChoiceQuestion(bank.History, 2, 1);
                Ui.Run(() =>
                {
                    // With a single question, every Pick below answers this same question again.
                    var choice = new ChoiceFrm(new[] { question }, ExamMode.Excise);
                    choice.Show();
                    Ui.Pick(choice, 1);
                    Assert.Equal(new[] { 1, 1, 1 }, new[] { question.ErrorTimes, bank.History.ErrorCount, bank.History.ExcisedCount });
                    // A right answer after one mistake turns ErrorTimes from 1 into -1 and brings
                    // ErrorCount back to 0.
                    Ui.Pick(choice, 2);
                    Assert.Equal(new[] { -1, 0 }, new[] { question.ErrorTimes, bank.History.ErrorCount });
                    // The next mistake goes from -1 to 2, and ErrorCount returns to 1.
                    // ExcisedCount stays 1, since the question was already practised, and
                    // ExtractionTimes counts all three picks.
                    Ui.Pick(choice, 4);
                    Assert.Equal(new[] { 2, 1, 1, 3 }, new[] { question.ErrorTimes, bank.History.ErrorCount, bank.History.ExcisedCount, question.ExtractionTimes });
                    choice.Close();
                });
            }
        }

        [Fact]
        public void PracticeComesInBatchesOfTen()
        {
            using (var bank = new Bank())
            {
                // Twelve questions, numbered 1 to 12, but the window takes them ten at a time.
                var questions = Enumerable.Range(1, 12).Select(i => bank.ChoiceQuestion(bank.History, 1, i)).ToList();
                Ui.Run(() =>
                {
                    var choice = new ChoiceFrm(questions, ExamMode.Excise);
                    choice.Show();
                    Assert.Equal(10, choice.Questions.Count);
                    Assert.False(Ui.Field<bool>(choice, "IsComlete"));
                    // Current 9 is the last question of the first batch. Its answer raises a
                    // message box, answered Yes, which loads questions 11 and 12 at index 0 and
                    // marks this batch as the last.
                    choice.Current = 9;
                    Ui.AnswerMessageBox("Yes");
                    Ui.Pick(choice, 1);
                    Assert.Equal(new[] { 11, 12 }, choice.Questions.Select(q => q.SourceNo));
                    Assert.Equal(0, choice.Current);
                    Assert.True(Ui.Field<bool>(choice, "IsComlete"));
                    choice.Close();
                });
            }
        }

        [Fact]
        public void EachModeDrawsItsOwnQuestions()
        {
            using (var bank = new Bank())
            {
                var undone = bank.ChoiceQuestion(bank.History, 1, 1);
                var right = bank.ChoiceQuestion(bank.History, 1, 2);
                var wrong = bank.ChoiceQuestion(bank.History, 1, 3);
                // One question is untouched, one practised without error and one practised with an
                // error. The History counts are set to match: two practised, one wrong.
                right.ExtractionTimes = wrong.ExtractionTimes = 1;
                wrong.ErrorTimes = 1;
                bank.History.ExcisedCount = 2;
                bank.History.ErrorCount = 1;
                bank.Context.SaveChanges();
                Ui.Run(() =>
                {
                    var form = new ExciseModeFrm { Node = Node(bank, bank.History), Subject = bank.Basics };
                    form.Show();
                    foreach (var mode in new[] { "btnRight", "btnAll", "btnError" })
                    {
                        Ui.Field<Button>(form, mode).PerformClick();
                        Assert.True(Ui.Field<Button>(form, "btnStart").Enabled);
                        Question[] drawn = null;
                        Ui.When<ChoiceFrm>(choice => { drawn = choice.Questions.ToArray(); choice.Close(); });
                        Ui.Call(form, "StartExcise");
                        // btnRight is expected to draw only the untouched question, btnAll the two
                        // practised ones, and btnError only the wrong one.
                        var expected = mode == "btnRight" ? new[] { undone } : mode == "btnAll" ? new[] { right, wrong } : new[] { wrong };
                        Assert.Equal(expected, drawn);
                    }
                    form.Close();
                });
            }
        }

        [Fact]
        public void TheTreeShowsPractisedOverTotalForEachSubtree()
        {
            using (var bank = new Bank())
            {
                // History gets one practised and one untouched choice question, and Kinds gets
                // one. Operation question 4 goes under ExcelRoot.
                bank.ChoiceQuestion(bank.History, 1, 1).ExtractionTimes = 1;
                bank.ChoiceQuestion(bank.History, 1, 2);
                bank.ChoiceQuestion(bank.Kinds, 1, 3);
                bank.OperationQuestion(4);
                bank.History.ExcisedCount = 1;
                bank.History.ErrorCount = 1;
                // Kinds.TotalCount stays 1 after an operation question joins its Questions, so
                // only the choice question counts there. Overview totals three questions, one
                // practised and one wrong.
                bank.Kinds.Questions.Add(bank.OperationQuestion(5));
                Assert.Equal(new[] { 3, 1, 1 }, new[] { bank.Overview.TotalCount, bank.Overview.TotalExcisedCount, bank.Overview.TotalErrorCount });
                Assert.Equal(new[] { 1, 0 }, new[] { bank.Kinds.TotalCount, bank.Kinds.TotalExcisedCount });
                Ui.Run(() =>
                {
                    var trees = Knowledge.KnowledgeTree(bank.Context, bank.Paper);
                    var form = new Form();
                    var view = new KnowledgeTree { Dock = DockStyle.Fill };
                    form.Controls.Add(view);
                    // Shown again, as for a refresh, it lists each point once.
                    view.ShowTree(trees.Where(t => t.Key == bank.Basics).ToDictionary(t => t.Key, t => t.Value), null);
                    view.ShowTree(trees.Where(t => t.Key == bank.Basics).ToDictionary(t => t.Key, t => t.Value), null);
                    form.Show();
                    // Walks every nested control, so the items come in the order the view holds
                    // them.
                    var items = Ui.Controls(view).OfType<TreeViewItem>().ToList();
                    Assert.Equal(new[] { "计算机概述", "分类", "发展史" }, items.Select(i => i.Node.Value.Name));
                    // Each label reads practised over total: Overview 1 of 3, Kinds 0 of 1,
                    // History 1 of 2.
                    Assert.Equal(new[] { "1 / 3", "0 / 1", "1 / 2" }, items.Select(i => Ui.Field<Label>(i, "lbCount").Text));
                    form.Close();
                });
            }
        }
    }
}
