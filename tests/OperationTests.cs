/*
 * Covers practising operation questions: grading a practised set, the bookmark view, FrmGrade with
 * questions that have no scorer, the text scorer's scheme, the set grid and the archive extractor.
 * Practice runs use the folder that GetStudentFolder returns for no student. There, the question's
 * archive is extracted as data.txt, and the test edits the answer in place before submitting.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Wellazo.DesignPatterns;
using Wellazo.Exams.DataAccess;
using Wellazo.Exams.Dratetra;
using Wellazo.Exams.Dratetra.Scores;
using Wellazo.Exams.Dratetra.UserControls;
using Xunit;
using ZipArchives;

namespace Tests
{
    public class OperationTests
    {
        /// <summary>
        /// Every test here that practises without a student shares this folder, so they all write
        /// data.txt in the same place.
        /// </summary>
        private static readonly string Folder = ZipExtractor.GetStudentFolder(null);

        private static DataGridView Grid(Control form)
        {
            // Each practice form is expected to hold exactly one grid.
            return Ui.Controls(form).OfType<DataGridView>().Single();
        }

        [Fact, Trait("Needs", "Database")]
        public void APractisedSetIsGradedAndTheListShowsTheScore()
        {
            using (var bank = new Bank())
            {
                var question = bank.OperationQuestion(1, 1);
                Ui.Run(() =>
                {
                    var form = new SpeicalExamForm(bank.Paper, true);
                    form.Show();
                    Assert.Equal("开始", Grid(form).Rows[0].Cells[5].Value);
                    // Two attempts: the full answer first, then one missing total, so the set ends
                    // on the lower score.
                    foreach (var content in new[] { "numbers total", "numbers" })
                    {
                        // Starting set 1 through the grid's handler extracts data.txt afresh,
                        // overwriting what the previous attempt wrote.
                        Ui.Behind(form, "ucGrid1_OnStartExam", "args", new UCGrid.SetNoEventArgs { SetNo = 1 });
                        Assert.Equal("numbers", File.ReadAllText(Path.Combine(Folder, "data.txt")));
                        Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is Wellazo.Exams.Dratetra.UI.Forms.ExamBarFrm);
                        File.WriteAllText(Path.Combine(Folder, "data.txt"), content);
                        Ui.ExitWhenGraded();
                        Ui.Call(form, "mnuSubmit_Click", null, EventArgs.Empty);
                        // Submitting grades the attempt and returns the form to BeforeExam, ready
                        // for another attempt.
                        Assert.Equal(EnumExamStatus.BeforeExam, form.ExamStatus);
                    }
                    var row = Grid(form).Rows[0];
                    // Set 1, total 40, last score 10 and two attempts; the action now reads 重考
                    // instead of 开始.
                    Assert.Equal(new object[] { 1, 40, 10, 2, "重考" }, new[] { row.Cells[0].Value, row.Cells[1].Value, row.Cells[3].Value, row.Cells[4].Value, row.Cells[5].Value });
                });
                bank.Context.Entry(question).Reload();
                // Only the second attempt was wrong, giving ErrorTimes 1 and ExtractionTimes 2.
                // GradeScore holds the last result, and the error message names the missing text.
                Assert.Equal(new[] { 10, 1, 2 }, new[] { question.GradeScore, question.ErrorTimes, question.ExtractionTimes });
                Assert.Contains("total", question.ErrorMessage);
                Assert.True(question.LastDateTime > DateTime.Now.AddMinutes(-5));
            }
        }

        [Fact, Trait("Needs", "Database")]
        public void BookmarksShowTheirStateAndOpenTheChoiceQuestions()
        {
            using (var bank = new Bank())
            {
                var untried = bank.OperationQuestion(1);
                var right = bank.OperationQuestion(2);
                var wrong = bank.OperationQuestion(3);
                bank.OperationQuestion(4);
                var choice = bank.ChoiceQuestion(bank.History, 1, 5);
                bank.ChoiceQuestion(bank.History, 1, 6);
                // Three of the four operation questions are collected, so the fourth gets no tile;
                // one choice question is collected as well.
                untried.Collected = right.Collected = wrong.Collected = choice.Collected = true;
                right.ExtractionTimes = wrong.ExtractionTimes = wrong.ErrorTimes = 1;
                bank.Context.SaveChanges();
                Ui.Run(() =>
                {
                    var form = new SpeicalExamForm(bank.Paper, false);
                    form.Show();
                    var tiles = Ui.Controls(form).OfType<UCQuestionNo>().Where(t => t.Question != null && t.Parent is FlowLayoutPanel && t.Parent.Name == "flp").ToList();
                    Assert.Equal(new[] { untried, right, wrong }, tiles.Select(t => t.Question));
                    // The state follows the counts set above: never extracted is NoDone, extracted
                    // without errors is Done, and extracted with an error is Error.
                    Assert.Equal(new[] { DisplayMode.NoDone, DisplayMode.Done, DisplayMode.Error }, tiles.Select(t => t.DisplayMode).ToArray());
                    ChoiceFrm opened = null;
                    Ui.When<ChoiceFrm>(c => { opened = c; c.Close(); });
                    Ui.EnterChoices(form, bank.Choice);
                    // The bookmark view opens only the collected choice question, in Collected
                    // mode.
                    Assert.Equal(ExamMode.Collected, opened.ExamMode);
                    Assert.Equal(new[] { choice }, opened.Questions);
                    Ui.Field<UCOperation>(form, "ucOperation1").SetQuestionType(bank.Operation);
                    // Clicking a tile starts that question: it becomes current, the form is
                    // Examing, and its archive is extracted to data.txt.
                    Ui.Call(form, "Btn_Click", Ui.Controls(form).OfType<UCQuestionNo>().Single(t => t.Question == wrong), EventArgs.Empty);
                    Assert.Equal(wrong, form.CurrentQuestion);
                    Assert.Equal(EnumExamStatus.Examing, form.ExamStatus);
                    Assert.True(File.Exists(Path.Combine(Folder, "data.txt")));
                });
            }
        }

        [Fact, Trait("Needs", "Database")]
        public void GradingPassesOverAQuestionWithoutScorerAndMarksAFullScoreOutOfTheTypeScore()
        {
            using (var bank = new Bank())
            {
                var unknown = bank.OperationQuestion(1);
                // The factory has no scorer for this score and wrapper type pair, so grading
                // passes over the question.
                unknown.QuestionType = new QuestionType { Name = "打字题", IsOperationType = true, ScoreType = "Typing", WrapperType = "Text" };
                var zero = bank.OperationQuestion(2);
                // With a question score of 0, the full mark comes from the type's score, 40 here.
                zero.Score = 0;
                // An unanswered choice question whose full score is left from an earlier grading.
                var unanswered = bank.ChoiceQuestion(bank.History, 1, 3);
                unanswered.GradeScore = 4;
                bank.Context.SaveChanges();
                Directory.CreateDirectory(Folder);
                File.WriteAllText(Path.Combine(Folder, "data.txt"), "numbers total");
                Ui.Run(() =>
                {
                    var grade = new FrmGrade(new Wellazo.Collections.GroupDictionary<QuestionType, Question> { { unknown.QuestionType, unknown }, { bank.Operation, zero }, { bank.Choice, unanswered } }, null, 100, ExamMode.Excise);
                    grade.Show();
                    Ui.WaitFor(() => !Ui.Field<Label>(grade, "label7").Visible);
                    // The total is 40: 0 for the unscored question, 40 for the full answer, and 0
                    // for the unanswered choice, whose leftover 4 must not count.
                    Assert.Equal(40, grade.StudentScore);
                    Assert.Equal(0, Ui.Field<DataGridView>(grade, "dataGridView1").Rows[2].Cells[2].Value);
                });
                bank.Context.Entry(zero).Reload();
                // A full score records no error and one extraction.
                Assert.Equal(new[] { 40, 0, 1 }, new[] { zero.GradeScore, zero.ErrorTimes, zero.ExtractionTimes });
            }
        }

        [Fact]
        public void TheScorerChecksEachLineOfTheScheme()
        {
            var folder = Path.Combine(Path.GetTempPath(), "scorer-" + Guid.NewGuid());
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "a.txt"), "sum of all");
            // The scheme has one check per line as points|file|text; an empty text requires only
            // that the file exists.
            var scorer = Singleton<ScoreFactory>.Instance().Create("File", "Text", folder);
            string message;
            // The first line passes for 10 (a.txt exists); the second fails for 20 (no total) and
            // the third for 10 (no b.txt). 10 of the 40 scheme points, scaled to a full score of
            // 100, gives 25.
            Assert.Equal(25m, scorer.Score("10|a.txt|\n20|a.txt|total\n10|b.txt|", 100, out message));
            Assert.Equal(new[] { "a.txt 中没有“total”（20 分）", "缺少文件 b.txt（10 分）" }, message.Split('\n').Select(l => l.Trim()));
            // Both lines pass, 10 of 10 points, so the result is the full 40; \r\n line ends are
            // handled as well.
            Assert.Equal(40m, scorer.Score("5|a.txt|sum\r\n5|a.txt|", 40, out message));
            Assert.Equal("全部正确", message);
            Directory.Delete(folder, true);
        }

        [Fact]
        public void AnUnknownScoreOrWrapperTypeGivesNoScorer()
        {
            Assert.Null(new ScoreFactory().Create("Excel", "Text", "."));
            // An unknown score type or an unknown wrapper type each gives null instead of a
            // scorer.
            Assert.Null(new ScoreFactory().Create("File", "Workbook", "."));
        }

        [Fact]
        public void TheGridShowsTriedAndUntriedSetsAndStartsOne()
        {
            // One record and a set count of 2: set 1 shows its history, and set 2 gets an empty
            // row with 0 attempts and 开始.
            var grid = new UCGrid(new[] { new ExamHistoryRecord { SetNo = 1, LastTime = new DateTime(2026, 5, 4, 9, 30, 0), TotalScore = 40, Score = 30, Times = 2 } }, 2);
            var rows = Ui.Field<DataGridView>(grid, "gdData").Rows.Cast<DataGridViewRow>().Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => c.Value).ToArray()).ToList();
            // The last time is shown as year/month/day hour:minute.
            Assert.Equal(new object[] { 1, 40, "2026/05/04 09:30", 30, 2, "重考" }, rows[0]);
            Assert.Equal(new object[] { 2, "", "", "", 0, "开始" }, rows[1]);
            int started = 0;
            grid.OnStartExam += (s, e) => started = e.SetNo;
            // Column 5 is the action column; clicking it on row 1 raises OnStartExam with set 2.
            Ui.Call(grid, "gdData_CellContentClick", null, new DataGridViewCellEventArgs(5, 1));
            Assert.Equal(2, started);
        }

        [Fact]
        public void TheExtractorWritesTheArchiveFiles()
        {
            var folder = Path.Combine(Path.GetTempPath(), "zip-" + Guid.NewGuid());
            // Bank.Zip builds an archive of one named file, and ExtractArchive returns the names
            // it wrote.
            Assert.Equal(new[] { "data.txt" }, ZipExtractor.ExtractArchive(Bank.Zip("data.txt", "numbers"), folder));
            Assert.Equal("numbers", File.ReadAllText(Path.Combine(folder, "data.txt")));
            // A null archive extracts nothing.
            Assert.Empty(ZipExtractor.ExtractArchive(null, folder));
            // A file that cannot be written is not reported as extracted.
            Directory.CreateDirectory(Path.Combine(folder, "taken", "data.txt"));
            // A directory in the file's place makes the write fail; the call does not throw and
            // returns an empty list.
            Assert.Empty(ZipExtractor.ExtractArchive(Bank.Zip("data.txt", "numbers"), Path.Combine(folder, "taken")));
            Directory.Delete(folder, true);
        }
    }
}
