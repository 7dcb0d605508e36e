/*
 * Drives the exam forms end to end: a whole paper graded from the menu and handed in, the mock
 * exam from login until its time runs out, and the exam bar's progress and open-file checks.
 * Ui.When registers a handler for the next window of a type, with an optional condition.
 * Ui.AnswerMessageBox queues an answer to a message box. Both are set up before the step that
 * brings the window up. The database tests read the saved ExamHistory only after Ui.Run has
 * returned.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Wellazo.Collections;
using Wellazo.Exams;
using Wellazo.Exams.DataAccess;
using Wellazo.Exams.Dratetra;
using Wellazo.Exams.Dratetra.UI.Forms;
using Wellazo.Exams.Dratetra.UserControls;
using Xunit;
using ZipArchives;

namespace Tests
{
    public class ExamTests
    {
        [Fact, Trait("Needs", "Database")]
        public void TheWholePaperIsGradedAndKeptInTheHistory()
        {
            using (var bank = new Bank())
            {
                bank.OperationQuestion(1, 1);
                bank.ChoiceQuestion(bank.History, 1, 2, 1);
                bank.ChoiceQuestion(bank.History, 2, 3, 1);
                bank.ChoiceQuestion(bank.History, 2, 4, 2);
                var student = new Student { Passport = "2026001", Name = "张三" };
                // The operation answer is written into the student's own folder; the grading test
                // gives 40 for the text numbers total.
                var folder = ZipExtractor.GetStudentFolder(student);
                Ui.Run(() =>
                {
                    var exam = new GeneralExamForm(bank.Paper, MainFrm.SetQuestions(bank.Context, bank.Paper, 1), student, ExamMode.General, 1);
                    exam.Show();
                    // The operation type comes before the choice type in the paper.
                    Assert.Equal(new[] { bank.Operation, bank.Choice }, exam.Questions.Keys);
                    File.WriteAllText(Path.Combine(folder, "data.txt"), "numbers total");
                    Ui.When<ChoiceFrm>(choice =>
                    {
                        // Of the three choice questions, only two belong in this window; the one
                        // created with 2 as its last argument is left out.
                        Assert.Equal(2, choice.Questions.Count);
                        Ui.Pick(choice, 1);
                        Ui.Pick(choice, 4);
                        choice.Close();
                    });
                    // EnterChoices opens the choice window, so the handler above must already be
                    // registered.
                    Ui.EnterChoices(exam, bank.Choice);
                    exam.Show();
                    var operation = Ui.Field<UCOperation>(exam, "ucOperation1");
                    operation.SetQuestionType(bank.Operation);
                    object menuGrade = null;
                    Ui.When<FrmGrade>(grade =>
                    {
                        // Menu grading shows a grade without handing in. The window is read only
                        // once label7 is hidden, and Back returns to the exam, which must still be
                        // open afterwards.
                        menuGrade = Ui.Field<DataGridView>(grade, "dataGridView1").Rows[0].Cells[2].Value;
                        Ui.Call(grade, "Back", null, EventArgs.Empty);
                    }, grade => !Ui.Field<Label>(grade, "label7").Visible);
                    Ui.Call(exam, "gradeMenuItem_Click", null, EventArgs.Empty);
                    Assert.Equal(40, menuGrade);
                    Assert.False(exam.IsDisposed);
                    // Queued for the message box that the hand-in below brings up.
                    Ui.AnswerMessageBox("Yes");
                    string[] wrongRow = null;
                    string detail = null;
                    Ui.When<FrmGrade>(grade =>
                    {
                        var grid = Ui.Field<DataGridView>(grade, "dataGridView1");
                        // Row 2 is the choice answered wrongly; each cell is read as header:value,
                        // so the assertion also checks the column order.
                        wrongRow = grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText + ":" + grid.Rows[2].Cells[c.Index].Value).ToArray();
                        // Making a row current fills richTextBoxAnswer with that question's text
                        // and options.
                        grid.CurrentCell = grid.Rows[2].Cells[0];
                        detail = Ui.Field<RichTextBox>(grade, "richTextBoxAnswer").Text;
                        Ui.Call(grade, "Exit", null, EventArgs.Empty);
                    }, grade => !Ui.Field<Label>(grade, "label7").Visible);
                    // Handing in from the exam bar grades the paper and shows FrmGrade; once Exit
                    // has been chosen, the exam must be disposed.
                    Ui.Call(Application.OpenForms.OfType<ExamBarFrm>().Single(), "btnSure_Click", null, EventArgs.Empty);
                    Assert.True(exam.IsDisposed);
                    Assert.Equal(new[] { "题号:2", "分数:4", "得分:0", "题型:单项选择题", "参考答案:B", "答题:C" }, wrongRow);
                    Assert.Contains("B．option 2", detail);
                });
                var history = bank.Context.ExamHistory.Single();
                // VirtualExam is false for a whole paper. The expected 44 fits the operation row's
                // 40 plus one 4-point choice answered right, with the other choice scoring 0.
                Assert.Equal(new object[] { false, 1, 40, 44 }, new object[] { history.VirtualExam, history.SetNo, history.TotalScore, history.LastScore });
            }
        }

        [Fact, Trait("Needs", "Database")]
        public void TheMenuActsOnTheOperationQuestionShown()
        {
            using (var bank = new Bank())
            {
                bank.OperationQuestion(1, 1);
                var second = bank.OperationQuestion(2, 1);
                Ui.Run(() =>
                {
                    var exam = new GeneralExamForm(bank.Paper, MainFrm.SetQuestions(bank.Context, bank.Paper, 1));
                    exam.Show();
                    // The tile for the second question is found by its Question; clicking it must
                    // make that question the one the menu acts on.
                    var tile = Ui.Controls(Ui.Field<UCOperation>(exam, "ucOperation1")).OfType<UCQuestionNo>().Single(t => t.Question == second);
                    Ui.Call(tile, "OnClick", EventArgs.Empty);
                    Ui.Call(exam, "_collectMenuItem_Click", null, EventArgs.Empty);
                    Assert.Equal(second, exam.CurrentQuestion);
                    Assert.True(second.Collected);
                });
            }
        }

        [Fact, Trait("Needs", "Database")]
        public void TheMockExamSubmitsAtZeroAndWelcomesTheNextCandidate()
        {
            using (var bank = new Bank())
            {
                bank.OperationQuestion(1, 1);
                bank.ChoiceQuestion(bank.History, 1, 2, 1);
                Ui.Run(() =>
                {
                    var login = new FrmLogin(bank.Paper);
                    login.Show();
                    Ui.Field<TextBox>(login, "txtPassport").Text = "2026002";
                    Ui.Field<TextBox>(login, "txtName").Text = "李四";
                    Ui.Field<Button>(login, "btnLogin").PerformClick();
                    var exam = Application.OpenForms.OfType<GeneralExamForm>().Single();
                    // Logging in closes the login window and opens the exam in virtual mode for
                    // the typed candidate, with the menu hidden and a 600-second timer.
                    Assert.True(login.IsDisposed);
                    Assert.Equal(new object[] { ExamMode.Virtual, "2026002", "李四" }, new object[] { exam.ExamMode, exam.Student.Passport, exam.Student.Name });
                    Assert.False(Ui.Field<MenuStrip>(exam, "menuStrip1").Visible);
                    var bar = Application.OpenForms.OfType<ExamBarFrm>().Single();
                    Assert.True(bar.ShowProcess);
                    Assert.Equal(TimeSpan.FromSeconds(600), bar.TimeSpan);
                    Ui.When<ChoiceFrm>(choice => { Ui.Pick(choice, 1); choice.Close(); });
                    Ui.EnterChoices(exam, bank.Choice);
                    // Once the choices have been entered, the button that opens them is disabled.
                    Assert.False(Ui.Controls(exam).OfType<Button>().Single(b => b.Text == "进入答题").Enabled);
                    File.WriteAllText(Path.Combine(ZipExtractor.GetStudentFolder(exam.Student), "data.txt"), "numbers");
                    // A Cancel at zero goes back to the exam, and the next tick asks again.
                    Ui.When<FrmProcess>(process => Ui.Field<Button>(process, "btnCommit").PerformClick());
                    // Two handler-and-answer pairs are queued, one for each time the progress
                    // window comes up at zero: Cancel the first time, Yes the second.
                    Ui.AnswerMessageBox("Cancel");
                    Ui.When<FrmProcess>(process => Ui.Field<Button>(process, "btnCommit").PerformClick());
                    Ui.AnswerMessageBox("Yes");
                    Ui.ExitWhenGraded();
                    // Cutting the timer to one second makes it reach zero almost at once, which
                    // starts the hand-in.
                    bar.TimeSpan = TimeSpan.FromSeconds(1);
                    // After grading, the exam closes and a fresh, visible login window waits for
                    // the next candidate.
                    Ui.WaitFor(() => exam.IsDisposed);
                    var login2 = Application.OpenForms.OfType<FrmLogin>().Single();
                    Assert.True(login2.Visible);
                    // The next candidate sits the same set and starts with no choice answered (the operation
                    // question counts as done once the exam form shows it).
                    Ui.Field<TextBox>(login2, "txtPassport").Text = "2026003";
                    Ui.Field<TextBox>(login2, "txtName").Text = "王五";
                    Ui.Field<Button>(login2, "btnLogin").PerformClick();
                    object answered = null;
                    Ui.When<FrmProcess>(process =>
                    {
                        answered = Ui.Field<DataGridView>(process, "gdProcess").Rows[1].Cells[1].Value;
                        Ui.Field<Button>(process, "btnBack").PerformClick();
                    });
                    // btndealissues opens the progress window without committing, and Back closes
                    // it, so this candidate saves no history.
                    Ui.Field<Button>(Application.OpenForms.OfType<ExamBarFrm>().Single(), "btndealissues").PerformClick();
                    Assert.Equal("", answered);
                });
                var history = bank.Context.ExamHistory.Single();
                // Only the first candidate's record exists. It holds 600 in ExamTimes, and its 14
                // fits 10 for the partial numbers answer plus 4 for the choice.
                Assert.Equal(new object[] { true, 600, 1, 100, 14 }, new object[] { history.VirtualExam, history.ExamTimes, history.SetNo, history.TotalScore, history.LastScore });
            }
        }

        [Fact, Trait("Needs", "Database")]
        public void AMockExamWhoseTimeRunsOutInTheChoiceWindowStaysHandedIn()
        {
            using (var bank = new Bank())
            {
                bank.OperationQuestion(1, 1);
                bank.ChoiceQuestion(bank.History, 1, 2, 1);
                Ui.Run(() =>
                {
                    var exam = new GeneralExamForm(bank.Paper, MainFrm.SetQuestions(bank.Context, bank.Paper, 1), new Student { Passport = "2026004" }, ExamMode.Virtual, 1);
                    exam.Show();
                    Ui.When<FrmProcess>(process => Ui.Field<Button>(process, "btnCommit").PerformClick());
                    Ui.AnswerMessageBox("Yes");
                    Ui.ExitWhenGraded();
                    // The choice window is closed only once the exam is AfterExam, so the time
                    // runs out while that window is still open.
                    Ui.When<ChoiceFrm>(choice => choice.Close(), choice => exam.ExamStatus == EnumExamStatus.AfterExam);
                    Application.OpenForms.OfType<ExamBarFrm>().Single().TimeSpan = TimeSpan.FromSeconds(1);
                    Ui.EnterChoices(exam, bank.Choice);
                    // Closing the choice window afterwards must not bring the exam back: it stays
                    // handed in and hidden, and exactly one history record is written.
                    Assert.Equal(EnumExamStatus.AfterExam, exam.ExamStatus);
                    Assert.False(exam.Visible);
                });
                Assert.Single(bank.Context.ExamHistory);
            }
        }

        [Fact]
        public void TheProgressListsAnsweredQuestionsAndCommitsOnlyOnCommit()
        {
            var operation = new QuestionType { Name = "操作题", IsOperationType = true };
            var choice = new QuestionType { Name = "选择题" };
            // Two entries share the choice key and are grouped under that one type, as the
            // expected row with 1 and 2 shows.
            var paper = new GroupDictionary<QuestionType, Question>
            {
                { operation, new Question { QuestionNo = 1, QuestionType = operation } },
                { choice, new Question { QuestionNo = 1, QuestionType = choice, StudentAnswer = "2" } },
                { choice, new Question { QuestionNo = 2, QuestionType = choice } }
            };
            Ui.Run(() =>
            {
                foreach (var button in new[] { "btnBack", "btnCommit" })
                {
                    // Each button gets its own window.
                    var process = new FrmProcess(paper, true);
                    process.Show();
                    var rows = Ui.Field<DataGridView>(process, "gdProcess").Rows.Cast<DataGridViewRow>().Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => c.Value).ToArray());
                    // The cells list question numbers. The operation question counts as
                    // unanswered, choice 1 as answered because it has a StudentAnswer, and choice
                    // 2 as unanswered.
                    Assert.Equal(new[] { new object[] { "操作题", "", "1" }, new object[] { "选择题", "1", "2" } }, rows);
                    Ui.Field<Button>(process, button).PerformClick();
                    // Commit is true only after the commit button; Back leaves it false.
                    Assert.Equal(button == "btnCommit", process.Commit);
                }
                var view = new FrmProcess(paper, false);
                view.Show();
                // With false as the second argument, the window is view-only and hides the commit
                // button.
                Assert.False(Ui.Field<Button>(view, "btnCommit").Visible);
            });
        }

        [Fact]
        public void CheckFileListsTheFilesStillHeldOpen()
        {
            var operation = new QuestionType { Name = "操作题", IsOperationType = true };
            // A new GUID in the passport gives a folder that no other test uses; it is deleted at
            // the end.
            var student = new Student { Passport = "check-" + Guid.NewGuid().ToString("N") };
            var folder = ZipExtractor.GetStudentFolder(student);
            Ui.Run(() =>
            {
                var bar = new ExamBarFrm(new Form(), new PaperSolution { Name = "卷" }, new GroupDictionary<QuestionType, Question> { { operation, new Question() } }, student);
                File.WriteAllText(Path.Combine(folder, "free.txt"), "");
                // FileShare.None keeps both files locked for as long as the using blocks last.
                using (var open = new FileStream(Path.Combine(folder, "open.txt"), FileMode.Create, FileAccess.ReadWrite, FileShare.None))
                using (var backup = new FileStream(Path.Combine(folder, "work" + EntityConfig.Backup + ".zip"), FileMode.Create, FileAccess.ReadWrite, FileShare.None))
                {
                    // Only open.txt is listed. free.txt is not held open, and the archive named
                    // with EntityConfig.Backup is passed over even though it is locked.
                    Assert.Equal(new[] { "open.txt" }, bar.CheckFile(folder).Keys.Select(Path.GetFileName));
                }
                // Once the streams are disposed, nothing is held open and the result is empty.
                Assert.Empty(bar.CheckFile(folder));
            });
            Directory.Delete(folder, true);
        }
    }
}
