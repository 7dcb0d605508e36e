/*
 * Checks the ability form's figures against a seeded Bank: coverage, question counts, mock-exam
 * totals, and the per-point grid and charts. Each test fills the bank, then builds and shows
 * FrmAbility inside Ui.Run. It reads the labels, grid and charts by field name through Ui.Field,
 * so renaming those fields breaks these tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Wellazo.Exams.DataAccess;
using Wellazo.Exams.Dratetra;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Tagged so a test runner can filter these tests out where no database is available.
    /// </summary>
    [Trait("Needs", "Database")]
    public class AbilityTests
    {
        /// <summary>
        /// Adds count mock exams, each with 1000 in ExamTimes and scores 10, 20, 30 and so on, one
        /// day apart within a single month. The newest mock therefore has the highest score, and a
        /// count above 31 would make the DateTime constructor throw.
        /// </summary>
        private static void MockExams(Bank bank, int count)
        {
            for (int i = 1; i <= count; i++)
            {
                bank.Context.ExamHistory.Add(new ExamHistory { VirtualExam = true, ExamTimes = 1000, LastScore = i * 10, TotalScore = 100, LastExamTime = new DateTime(2026, 1, i) });
            }
            bank.Context.SaveChanges();
        }

        /// <summary>
        /// Reads the Text of the form's Label field with this name.
        /// </summary>
        private static string Label(Form form, string name)
        {
            return Ui.Field<Label>(form, name).Text;
        }

        [Fact]
        public void TheAnalysisShowsCoverageMocksAndEachPoint()
        {
            using (var bank = new Bank())
            {
                var questions = Enumerable.Range(1, 4).Select(i => bank.ChoiceQuestion(bank.History, 1, i)).ToList();
                bank.OperationQuestion(5);
                // Only these two of the five questions count as practised, so coverage is 2/5 =
                // 40%, shown as 2题 and 5题, and the coverage chart expects the points 2 and 3.
                questions[0].ExtractionTimes = questions[1].ExtractionTimes = 1;
                // These counts give the grid's 答对:1 (2 − 1), 正确率 1/2 = 50.00 and 掌握率 1/4 = 25.00;
                // 覆盖率 is 2/4 = 50.00 over the point's four questions.
                bank.History.ExcisedCount = 2;
                bank.History.ErrorCount = 1;
                bank.Context.SaveChanges();
                MockExams(bank, 6);
                // The latest exam is a whole-paper one, which the mock figures leave out.
                bank.Context.ExamHistory.Add(new ExamHistory { ExamTimes = 500, LastScore = 0, TotalScore = 100, LastExamTime = new DateTime(2026, 2, 1) });
                bank.Context.SaveChanges();
                Ui.Run(() =>
                {
                    var form = new FrmAbility();
                    form.Show();
                    // Six mocks at 1000 each give 6000, shown as 1小时40分; the whole-paper exam's
                    // 500 and its score are left out. The expected average of 40 is the mean of
                    // the five newest scores, 20 to 60, not of all six, which would be 35.
                    Assert.Equal(new[] { "40%", "2题", "5题", "6次", "1小时40分", "40" },
                        new[] { "coverageLabel", "practicedLabel", "totalLabel", "mockCountLabel", "durationLabel", "averageLabel" }.Select(n => Label(form, n)));
                    var grid = Ui.Field<DataGridView>(form, "knowledgeGrid");
                    var row = grid.Rows.Cast<DataGridViewRow>().Single();
                    Assert.Equal(new[] { "知识点:计算机概述", "题量:4", "已练:2", "答对:1", "正确率:50.00", "掌握率:25.00", "覆盖率:50.00" },
                        grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText + ":" + row.Cells[c.Index].Value));
                    var chart = Ui.Field<Chart>(form, "knowledgeChart");
                    Assert.Equal("SecordValue", chart.Series[0].YValueMembers);
                    // The chart plots the SecordValue member, which holds the point's question
                    // count of 4.
                    Assert.Equal(4, ((IEnumerable<KnowledgeRow<string, int, int, int, string, string, string>>)chart.DataSource).Single().SecordValue);
                    Assert.Equal(new[] { 2.0, 3.0 }, Ui.Field<Chart>(form, "coverageChart").Series[0].Points);
                });
            }
        }

        [Fact]
        public void EmptyPointsAreDroppedAndFewMocksGiveNoAverage()
        {
            using (var bank = new Bank())
            {
                bank.Point("空白", "02", bank.Root);
                bank.ChoiceQuestion(bank.Kinds, 1, 1);
                MockExams(bank, 4);
                Ui.Run(() =>
                {
                    var form = new FrmAbility();
                    form.Show();
                    var row = Ui.Field<DataGridView>(form, "knowledgeGrid").Rows.Cast<DataGridViewRow>().Single();
                    // The point with no questions gets no row, and a point with nothing practised
                    // shows 0.00 accuracy.
                    Assert.Equal(new object[] { "计算机概述", "0.00" }, new[] { row.Cells[0].Value, row.Cells[4].Value });
                    // Read as seconds, 4 × 1000 = 4000 shows as 1小时6分, with the remaining 40
                    // dropped; with fewer than five mocks the average is 无.
                    Assert.Equal(new[] { "4次", "1小时6分", "无" }, new[] { "mockCountLabel", "durationLabel", "averageLabel" }.Select(n => Label(form, n)));
                });
            }
        }
    }
}
