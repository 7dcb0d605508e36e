/*
 * Runs ExamLauncher's start-up against a bank written to Exam.db in the test binaries' directory.
 * The tests check what it loads, when it stops after a message box, and that knowledge loading
 * signals KnowledgeLoaded. Each test disposes the Bank's context before loading, so the launcher
 * works through its own DbContext. That DbContext is disposed at the end so Bank.Dispose can
 * delete the file. KnowledgeLoaded is reset before a load and waited on for up to ten seconds,
 * because the knowledge is loaded after LoadExamData returns.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using AppHost;
using Wellazo.DesignPatterns;
using Wellazo.Exams.Dratetra;
using Wellazo.Exams.Dratetra.Properties;
using Xunit;

namespace Tests
{
    public class StartTests
    {
        /// <summary>
        /// Every test here shares this fixed path, so the tests cannot run side by side; parallel
        /// runs are turned off for the assembly.
        /// </summary>
        private static readonly string DatabaseFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Exam.db");

        [Fact, Trait("Needs", "Database")]
        public void LoadExamDataOpensTheBankAndLoadsTheKnowledge()
        {
            using (var bank = new Bank("TEST", DatabaseFile))
            {
                bank.ChoiceQuestion(bank.History, 1, 1);
                bank.ChoiceQuestion(bank.Kinds, 2, 2);
                bank.OperationQuestion(3);
                bank.Context.Dispose();
                // Resetting first means the wait below succeeds only on this load's signal.
                ExamLauncher.KnowledgeLoaded.Reset();
                bool loaded = false;
                // A paper without the codes of the Excel and Access subjects asks nothing.
                Ui.Run(() => loaded = ExamLauncher.LoadExamData());
                Assert.True(loaded);
                Assert.True(ExamLauncher.KnowledgeLoaded.WaitOne(10000));
                var paper = ExamLauncher.GetCurrentPaper();
                Assert.Equal("测试试卷", paper.Name);
                Assert.Equal("TEST", Singleton<GlobalVar>.Instance().SubjectId);
                Assert.Equal(paper.ProductId, Singleton<GlobalVar>.Instance().ProductId);
                Assert.Equal(paper.ProductId.ToString(), ExamLauncher.GetProductId());
                var trees = ExamLauncher.GetKnowledgeTrees();
                // The two subjects of the paper's two types, sorted by name.
                Assert.Equal(new[] { "Excel", "计算机基础知识" }, trees.Keys.Select(s => s.Name).OrderBy(n => n));
                var basics = trees.Single(t => t.Key.Name == "计算机基础知识").Value.Root;
                // Both choice questions sit under the Basics root. The operation question is under
                // the Excel point.
                Assert.Equal(2, basics.Value.TotalCount);
                Assert.Equal("计算机概述", basics.Children.Single().Value.Name);
                // One score entry, the 40 of the operation type. The count values 1 and 2 are the
                // TotalCount values of the paper's two types.
                Assert.Equal(40f, ExamLauncher.GetQuestionTypeScores().Single().Value);
                Assert.Equal(new[] { 1, 2 }, ExamLauncher.GetCountBySolutionType().Values.OrderBy(v => v));
                // MaxScore is 1 here, with one operation type, and 0 in the test where no type is
                // marked as one.
                Assert.Equal(1, ExamLauncher.MaxScore);
                ExamLauncher.DbContext.Dispose();
            }
        }

        [Fact, Trait("Needs", "Database")]
        public void ABankWithoutAPaperOrThatCannotBeReadEndsTheStartWithTheTip()
        {
            // The first pass leaves a readable bank with no paper; the second overwrites the file
            // with plain text.
            foreach (var unreadable in new[] { false, true })
            {
                using (var bank = new Bank("TEST", DatabaseFile))
                {
                    // Removing the paper's type links and the paper rows leaves the bank without
                    // any paper.
                    bank.Context.Database.ExecuteSqlCommand("DELETE FROM SolutionQuestionType; DELETE FROM PaperSolution");
                    bank.Context.Dispose();
                    if (unreadable)
                    {
                        // Pooled connections can still hold the file open, so they are released
                        // before it is overwritten.
                        SQLiteConnection.ClearAllPools();
                        File.WriteAllText(DatabaseFile, "no question bank");
                    }
                    bool loaded = true, told = false;
                    // The launcher is expected to show a message box; closing it lets LoadExamData
                    // go on and return false.
                    Ui.When<System.Windows.Forms.Form>(f => { told = true; f.Close(); }, f => f.GetType().Name == "MessageBoxForm");
                    Ui.Run(() => loaded = ExamLauncher.LoadExamData());
                    Assert.False(loaded);
                    Assert.True(told);
                    ExamLauncher.DbContext.Dispose();
                }
            }
        }

        [Fact, Trait("Needs", "Database")]
        public void APaperWithoutOperationTypesStillLoadsTheKnowledge()
        {
            using (var bank = new Bank("TEST", DatabaseFile))
            {
                // With no type marked as an operation type, loading still succeeds and the
                // knowledge is still signalled.
                bank.Operation.IsOperationType = false;
                bank.Context.SaveChanges();
                bank.Context.Dispose();
                ExamLauncher.KnowledgeLoaded.Reset();
                Ui.Run(() => Assert.True(ExamLauncher.LoadExamData()));
                Assert.True(ExamLauncher.KnowledgeLoaded.WaitOne(10000));
                Assert.Equal(0, ExamLauncher.MaxScore);
                ExamLauncher.DbContext.Dispose();
            }
        }

        [Fact, Trait("Needs", "Database")]
        public void TheAccessSubjectAsksAndNoEndsTheStart()
        {
            // With this subject code, the launcher asks a question; answering No makes
            // LoadExamData return false.
            using (var bank = new Bank(Resource.SubjectCodeDratetraPractice4, DatabaseFile))
            {
                bank.Context.Dispose();
                bool loaded = true;
                Ui.AnswerMessageBox("No");
                Ui.Run(() => loaded = ExamLauncher.LoadExamData());
                Assert.False(loaded);
                ExamLauncher.DbContext.Dispose();
            }
        }

        [Fact, Trait("Needs", "Database")]
        public void TheRefusedActivationRunsNothing()
        {
            using (var bank = new Bank("TEST", DatabaseFile))
            {
                bank.Context.Dispose();
                bool ran = false, told = false;
                ExamLauncher.KnowledgeLoaded.Reset();
                // The host's StartAction is expected to show a message box instead of running the
                // action.
                Ui.When<System.Windows.Forms.Form>(f => { told = true; f.Close(); }, f => f.GetType().Name == "MessageBoxForm");
                Ui.Run(() =>
                {
                    ExamLauncher.LoadExamData();
                    ExamLauncher.GetHost().StartAction(() => ran = true);
                });
                Assert.False(ran);
                Assert.True(told);
                // The knowledge is loaded before the bank goes.
                Assert.True(ExamLauncher.KnowledgeLoaded.WaitOne(10000));
                ExamLauncher.DbContext.Dispose();
            }
        }
    }
}
