/*
 * Reads the shared database context once, when the form is built, and turns it into a read-only
 * ability dashboard. InitializeComponent must run first, because the constructor writes into the
 * charts, labels and grid it creates. Question counts feed a doughnut chart and coverage labels.
 * Mock-exam history feeds the count, total duration and recent-average labels. Topics under each
 * subject root become rows that are bound to both a bar chart and the grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Wellazo.Exams.DataAccess;

namespace Wellazo.Exams.Dratetra
{
    public class FrmAbility : Form
    {
        private System.ComponentModel.IContainer components;
        private Panel mainPanel;
        private Panel titlePanel;
        private Label titleLabel;
        private Panel summaryPanel;
        private Panel chartPanel;
        private Panel statsPanel;
        private Panel gridPanel;
        private Chart knowledgeChart;
        private Chart coverageChart;
        private Chart ringChart;
        private Label practicedCaptionLabel;
        private Label totalCaptionLabel;
        private Label coverageCaptionLabel;
        private Label averageCaptionLabel;
        private Label durationCaptionLabel;
        private Label mockCountCaptionLabel;
        private Label averageLabel;
        private Label durationLabel;
        private Label centerLabel;
        private Label mockCountLabel;
        private Label totalLabel;
        private Label practicedLabel;
        private Label coverageLabel;
        private DataGridView knowledgeGrid;
        private DataGridViewTextBoxColumn nameColumn;
        private DataGridViewTextBoxColumn totalColumn;
        private DataGridViewTextBoxColumn practicedColumn;
        private DataGridViewTextBoxColumn correctColumn;
        private DataGridViewTextBoxColumn accuracyColumn;
        private DataGridViewTextBoxColumn masteryColumn;
        private DataGridViewTextBoxColumn coverageColumn;

        public FrmAbility()
        {
            InitializeComponent();
            //总题库数
            int CountEx = AppHost.ExamLauncher.DbContext.Questions.Count(J => J.ExtractionTimes > 0);
            int CountAll = AppHost.ExamLauncher.DbContext.Questions.Count();
            coverageChart.Series[0].Points.AddY(CountEx);
            coverageChart.Series[0].BorderWidth = 10;
            // The second slice is the unpractised remainder, so the two slices always add up to
            // the whole bank.
            coverageChart.Series[0].Points.AddY(CountAll - CountEx);
            // A single fixed point of 100 makes this ring draw as a full circle whatever the data.
            ringChart.Series[0].Points.AddY(100);
            // For example, 37 practised of 120 shows 30.83%, and an empty bank shows 0%.
            coverageLabel.Text = (CountAll == 0 ? 0 : Math.Round((Double)CountEx / CountAll * 100,2)).ToString()+"%";
            practicedLabel.Text = CountEx.ToString() + "题";
            totalLabel.Text = CountAll.ToString() + "题";
            //做过的模拟次数
            var virtualExams = AppHost.ExamLauncher.DbContext.ExamHistory.Where(K => K.VirtualExam);
            int virtualCount = virtualExams.Count();
            mockCountLabel.Text = virtualCount + "次";
            // virtualExams is a deferred query, so each Count() here and below evaluates it again.
            if (virtualExams.Count() > 0)
            {
                int totalSeconds = virtualExams.Sum(J => J.ExamTimes);
                // Integer division drops leftover seconds. For example, 5430 seconds gives
                // 5430/3600 = 1 and 5430/60 % 60 = 30, shown as "1小时30分".
                durationLabel.Text = string.Format("{0}小时{1}分", totalSeconds / 3600, totalSeconds / 60 % 60);
                // With one to four mock exams the duration is shown, but the average falls back to
                // "无".
                if (virtualExams.Count() < 5)
                {
                    averageLabel.Text = "无";
                }
                else
                {
                    // The average is taken over the five mock exams with the latest LastExamTime,
                    // since Take runs before Average.
                    double averageScore = virtualExams.OrderByDescending(J => J.LastExamTime).Select(J => J.LastScore).Take(5).Average();
                    averageLabel.Text = averageScore.ToString();
                }
            }
            else
            {
                durationLabel.Text = "无";
                averageLabel.Text = "无";
            }

            // Subjects without a Root are skipped. Topics are gathered in subject Order, and then
            // by SourceCode within each subject.
            var subjects = AppHost.ExamLauncher.DbContext.Subjects.OrderBy(J => J.Order);
            var topics = new List<Knowledge>();
            foreach (var item in subjects)
            {
                if (item.Root != null)
                {
                    Guid sub = item.Root.Id;
                    IQueryable<Knowledge> KnowledgeIQ = AppHost.ExamLauncher.DbContext.Set<Knowledge>().Where(J => J.Parent.Id == sub);
                    List<Knowledge> knowledgeList = KnowledgeIQ.OrderBy(J => J.SourceCode).ToList();
                    foreach (var item2 in knowledgeList)
                    {
                        topics.Add(item2);
                    }
                }
            }
            // Dropping topics with TotalCount 0 keeps the mastery and coverage divisions off zero,
            // while accuracy guards its own divisor. For example, TotalCount 20, TotalExcisedCount
            // 10 and TotalErrorCount 3 give correct 7, accuracy 70.00, mastery 35.00 and coverage
            // 50.00.
            List<KnowledgeRow<string, int, int, int, string, string, string>> rows =
                topics.Where(J => J.TotalCount > 0).Select(J => new KnowledgeRow<string, int, int, int, string, string, string>(
                        J.Name,
                        J.TotalCount,
                        J.TotalExcisedCount,
                        J.TotalExcisedCount - J.TotalErrorCount,
                        (J.TotalExcisedCount == 0 ? 0 : (float)(J.TotalExcisedCount - J.TotalErrorCount) / J.TotalExcisedCount * 100).ToString("F")
                        , ((float)(J.TotalExcisedCount - J.TotalErrorCount) / J.TotalCount * 100).ToString("F")
                        , ((float)J.TotalExcisedCount / J.TotalCount * 100).ToString("F")
                    )).ToList();
            {
                // The same list backs the chart and the grid. Topic names go on the X axis and the
                // total question count on the Y axis.
                knowledgeChart.DataSource = rows;
                // These member names must match KnowledgeRow's properties exactly as spelled, as
                // must the grid columns' DataPropertyName values.
                knowledgeChart.Series[0].XValueMember = "FirstValue";
                knowledgeChart.Series[0].YValueMembers = "SecordValue";
                totalColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                knowledgeGrid.DataSource = rows;
            }
        }

        private void knowledgeGrid_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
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
        /// Lays out a title strip and a summary band docked to the top, with the stats panel on the
        /// left and the bar chart filling the rest, and the grid filling what remains below. The
        /// seven grid columns map in order to the seven KnowledgeRow values.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            ChartArea knowledgeArea = new ChartArea();
            Series knowledgeSeries = new Series();
            ChartArea ringArea = new ChartArea();
            Legend ringLegend = new Legend();
            Series ringSeries = new Series();
            ChartArea coverageArea = new ChartArea();
            Legend coverageLegend = new Legend();
            Series coverageSeries = new Series();
            DataGridViewCellStyle nameColumnStyle = new DataGridViewCellStyle();
            this.mainPanel = new Panel();
            this.gridPanel = new Panel();
            this.knowledgeGrid = new DataGridView();
            this.summaryPanel = new Panel();
            this.chartPanel = new Panel();
            this.knowledgeChart = new Chart();
            this.statsPanel = new Panel();
            this.coverageLabel = new Label();
            this.practicedLabel = new Label();
            this.totalLabel = new Label();
            this.averageLabel = new Label();
            this.durationLabel = new Label();
            this.centerLabel = new Label();
            this.mockCountLabel = new Label();
            this.averageCaptionLabel = new Label();
            this.durationCaptionLabel = new Label();
            this.mockCountCaptionLabel = new Label();
            this.coverageCaptionLabel = new Label();
            this.practicedCaptionLabel = new Label();
            this.totalCaptionLabel = new Label();
            this.ringChart = new Chart();
            this.coverageChart = new Chart();
            this.titlePanel = new Panel();
            this.titleLabel = new Label();
            this.nameColumn = new DataGridViewTextBoxColumn();
            this.totalColumn = new DataGridViewTextBoxColumn();
            this.practicedColumn = new DataGridViewTextBoxColumn();
            this.correctColumn = new DataGridViewTextBoxColumn();
            this.accuracyColumn = new DataGridViewTextBoxColumn();
            this.masteryColumn = new DataGridViewTextBoxColumn();
            this.coverageColumn = new DataGridViewTextBoxColumn();
            this.mainPanel.SuspendLayout();
            this.gridPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.knowledgeGrid)).BeginInit();
            this.summaryPanel.SuspendLayout();
            this.chartPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.knowledgeChart)).BeginInit();
            this.statsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ringChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.coverageChart)).BeginInit();
            this.titlePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.gridPanel);
            this.mainPanel.Controls.Add(this.summaryPanel);
            this.mainPanel.Controls.Add(this.titlePanel);
            this.mainPanel.Dock = DockStyle.Fill;
            this.mainPanel.Location = new Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new Size(733, 526);
            this.mainPanel.TabIndex = 0;
            // 
            // gridPanel
            // 
            this.gridPanel.Controls.Add(this.knowledgeGrid);
            this.gridPanel.Dock = DockStyle.Fill;
            this.gridPanel.Location = new Point(0, 280);
            this.gridPanel.Name = "gridPanel";
            this.gridPanel.Size = new Size(733, 246);
            this.gridPanel.TabIndex = 11;
            // 
            // knowledgeGrid
            // 
            this.knowledgeGrid.AllowUserToAddRows = false;
            this.knowledgeGrid.AllowUserToDeleteRows = false;
            this.knowledgeGrid.AllowUserToResizeColumns = false;
            this.knowledgeGrid.AllowUserToResizeRows = false;
            this.knowledgeGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.knowledgeGrid.BackgroundColor = Color.White;
            this.knowledgeGrid.BorderStyle = BorderStyle.None;
            this.knowledgeGrid.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = Color.FromArgb(207, 235, 255);
            headerStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.knowledgeGrid.ColumnHeadersDefaultCellStyle = headerStyle;
            this.knowledgeGrid.ColumnHeadersHeight = 22;
            this.knowledgeGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.knowledgeGrid.Columns.AddRange(new DataGridViewColumn[] {
            this.nameColumn,
            this.totalColumn,
            this.practicedColumn,
            this.correctColumn,
            this.accuracyColumn,
            this.masteryColumn,
            this.coverageColumn});
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = SystemColors.Window;
            cellStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            cellStyle.ForeColor = SystemColors.ControlText;
            cellStyle.SelectionBackColor = Color.White;
            cellStyle.SelectionForeColor = SystemColors.ControlText;
            cellStyle.WrapMode = DataGridViewTriState.False;
            this.knowledgeGrid.DefaultCellStyle = cellStyle;
            this.knowledgeGrid.Dock = DockStyle.Fill;
            this.knowledgeGrid.EnableHeadersVisualStyles = false;
            this.knowledgeGrid.GridColor = Color.White;
            this.knowledgeGrid.Location = new Point(0, 0);
            this.knowledgeGrid.Margin = new Padding(20);
            this.knowledgeGrid.MultiSelect = false;
            this.knowledgeGrid.Name = "knowledgeGrid";
            this.knowledgeGrid.ReadOnly = true;
            this.knowledgeGrid.RowHeadersVisible = false;
            this.knowledgeGrid.RowHeadersWidth = 50;
            this.knowledgeGrid.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.knowledgeGrid.RowTemplate.DefaultCellStyle.ForeColor = Color.Black;
            this.knowledgeGrid.RowTemplate.Height = 23;
            this.knowledgeGrid.Size = new Size(733, 246);
            this.knowledgeGrid.TabIndex = 6;
            this.knowledgeGrid.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.knowledgeGrid_DataBindingComplete);
            // 
            // summaryPanel
            // 
            this.summaryPanel.Controls.Add(this.chartPanel);
            this.summaryPanel.Controls.Add(this.statsPanel);
            this.summaryPanel.Dock = DockStyle.Top;
            this.summaryPanel.Location = new Point(0, 45);
            this.summaryPanel.Name = "summaryPanel";
            this.summaryPanel.Size = new Size(733, 235);
            this.summaryPanel.TabIndex = 10;
            // 
            // chartPanel
            // 
            this.chartPanel.AutoScroll = true;
            this.chartPanel.BackColor = Color.White;
            this.chartPanel.Controls.Add(this.knowledgeChart);
            this.chartPanel.Dock = DockStyle.Fill;
            this.chartPanel.Location = new Point(293, 0);
            this.chartPanel.Name = "chartPanel";
            this.chartPanel.Size = new Size(440, 235);
            this.chartPanel.TabIndex = 2;
            // 
            // knowledgeChart
            // 
            knowledgeArea.AxisX.Interval = 1D;
            knowledgeArea.AxisX.IntervalAutoMode = IntervalAutoMode.VariableCount;
            knowledgeArea.AxisX.MajorGrid.Enabled = false;
            knowledgeArea.AxisY.Interval = 50D;
            knowledgeArea.AxisY.IntervalOffsetType = DateTimeIntervalType.Number;
            knowledgeArea.AxisY.MajorGrid.LineColor = Color.Silver;
            knowledgeArea.AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dash;
            knowledgeArea.AxisY.TextOrientation = TextOrientation.Stacked;
            knowledgeArea.AxisY.Title = "题数";
            knowledgeArea.Name = "ChartArea1";
            this.knowledgeChart.ChartAreas.Add(knowledgeArea);
            this.knowledgeChart.Dock = DockStyle.Fill;
            this.knowledgeChart.Location = new Point(0, 0);
            this.knowledgeChart.Name = "knowledgeChart";
            this.knowledgeChart.Palette = ChartColorPalette.SeaGreen;
            knowledgeSeries.ChartArea = "ChartArea1";
            knowledgeSeries.Name = "Series1";
            knowledgeSeries.XValueType = ChartValueType.String;
            knowledgeSeries.YValueType = ChartValueType.Int32;
            this.knowledgeChart.Series.Add(knowledgeSeries);
            this.knowledgeChart.Size = new Size(440, 235);
            this.knowledgeChart.TabIndex = 0;
            this.knowledgeChart.Text = "knowledgeChart";
            // 
            // statsPanel
            // 
            this.statsPanel.BackColor = Color.White;
            this.statsPanel.Controls.Add(this.coverageLabel);
            this.statsPanel.Controls.Add(this.practicedLabel);
            this.statsPanel.Controls.Add(this.totalLabel);
            this.statsPanel.Controls.Add(this.averageLabel);
            this.statsPanel.Controls.Add(this.durationLabel);
            this.statsPanel.Controls.Add(this.centerLabel);
            this.statsPanel.Controls.Add(this.mockCountLabel);
            this.statsPanel.Controls.Add(this.averageCaptionLabel);
            this.statsPanel.Controls.Add(this.durationCaptionLabel);
            this.statsPanel.Controls.Add(this.mockCountCaptionLabel);
            this.statsPanel.Controls.Add(this.coverageCaptionLabel);
            this.statsPanel.Controls.Add(this.practicedCaptionLabel);
            this.statsPanel.Controls.Add(this.totalCaptionLabel);
            this.statsPanel.Controls.Add(this.ringChart);
            this.statsPanel.Controls.Add(this.coverageChart);
            this.statsPanel.Dock = DockStyle.Left;
            this.statsPanel.Location = new Point(0, 0);
            this.statsPanel.Name = "statsPanel";
            this.statsPanel.Size = new Size(293, 235);
            this.statsPanel.TabIndex = 1;
            // 
            // coverageLabel
            // 
            this.coverageLabel.AutoSize = true;
            this.coverageLabel.Location = new Point(211, 195);
            this.coverageLabel.Name = "coverageLabel";
            this.coverageLabel.Size = new Size(0, 12);
            this.coverageLabel.TabIndex = 14;
            // 
            // practicedLabel
            // 
            this.practicedLabel.AutoSize = true;
            this.practicedLabel.Location = new Point(211, 173);
            this.practicedLabel.Name = "practicedLabel";
            this.practicedLabel.Size = new Size(0, 12);
            this.practicedLabel.TabIndex = 13;
            // 
            // totalLabel
            // 
            this.totalLabel.AutoSize = true;
            this.totalLabel.Location = new Point(209, 151);
            this.totalLabel.Name = "totalLabel";
            this.totalLabel.Size = new Size(0, 12);
            this.totalLabel.TabIndex = 12;
            // 
            // averageLabel
            // 
            this.averageLabel.AutoSize = true;
            this.averageLabel.Location = new Point(75, 195);
            this.averageLabel.Name = "averageLabel";
            this.averageLabel.Size = new Size(0, 12);
            this.averageLabel.TabIndex = 11;
            // 
            // durationLabel
            // 
            this.durationLabel.AutoSize = true;
            this.durationLabel.Location = new Point(75, 173);
            this.durationLabel.Name = "durationLabel";
            this.durationLabel.Size = new Size(0, 12);
            this.durationLabel.TabIndex = 10;
            // 
            // centerLabel
            // 
            this.centerLabel.AutoSize = true;
            this.centerLabel.Location = new Point(146, 111);
            this.centerLabel.Name = "centerLabel";
            this.centerLabel.Size = new Size(0, 12);
            this.centerLabel.TabIndex = 9;
            // 
            // mockCountLabel
            // 
            this.mockCountLabel.AutoSize = true;
            this.mockCountLabel.Location = new Point(73, 151);
            this.mockCountLabel.Name = "mockCountLabel";
            this.mockCountLabel.Size = new Size(0, 12);
            this.mockCountLabel.TabIndex = 8;
            // 
            // averageCaptionLabel
            // 
            this.averageCaptionLabel.AutoSize = true;
            this.averageCaptionLabel.Location = new Point(12, 195);
            this.averageCaptionLabel.Name = "averageCaptionLabel";
            this.averageCaptionLabel.Size = new Size(65, 12);
            this.averageCaptionLabel.TabIndex = 7;
            this.averageCaptionLabel.Text = "近期均分：";
            // 
            // durationCaptionLabel
            // 
            this.durationCaptionLabel.AutoSize = true;
            this.durationCaptionLabel.Location = new Point(12, 173);
            this.durationCaptionLabel.Name = "durationCaptionLabel";
            this.durationCaptionLabel.Size = new Size(65, 12);
            this.durationCaptionLabel.TabIndex = 6;
            this.durationCaptionLabel.Text = "模拟时长：";
            // 
            // mockCountCaptionLabel
            // 
            this.mockCountCaptionLabel.AutoSize = true;
            this.mockCountCaptionLabel.Location = new Point(12, 151);
            this.mockCountCaptionLabel.Name = "mockCountCaptionLabel";
            this.mockCountCaptionLabel.Size = new Size(65, 12);
            this.mockCountCaptionLabel.TabIndex = 5;
            this.mockCountCaptionLabel.Text = "模拟次数：";
            // 
            // coverageCaptionLabel
            // 
            this.coverageCaptionLabel.AutoSize = true;
            this.coverageCaptionLabel.Location = new Point(158, 195);
            this.coverageCaptionLabel.Name = "coverageCaptionLabel";
            this.coverageCaptionLabel.Size = new Size(53, 12);
            this.coverageCaptionLabel.TabIndex = 4;
            this.coverageCaptionLabel.Text = "覆盖率：";
            // 
            // practicedCaptionLabel
            // 
            this.practicedCaptionLabel.AutoSize = true;
            this.practicedCaptionLabel.Location = new Point(145, 173);
            this.practicedCaptionLabel.Name = "practicedCaptionLabel";
            this.practicedCaptionLabel.Size = new Size(65, 12);
            this.practicedCaptionLabel.TabIndex = 3;
            this.practicedCaptionLabel.Text = "已练题数：";
            // 
            // totalCaptionLabel
            // 
            this.totalCaptionLabel.AutoSize = true;
            this.totalCaptionLabel.Location = new Point(146, 151);
            this.totalCaptionLabel.Name = "totalCaptionLabel";
            this.totalCaptionLabel.Size = new Size(65, 12);
            this.totalCaptionLabel.TabIndex = 2;
            this.totalCaptionLabel.Text = "题库总数：";
            // 
            // ringChart
            // 
            ringArea.Name = "ChartArea1";
            this.ringChart.ChartAreas.Add(ringArea);
            ringLegend.Enabled = false;
            ringLegend.Name = "Legend1";
            this.ringChart.Legends.Add(ringLegend);
            this.ringChart.Location = new Point(3, 16);
            this.ringChart.Name = "ringChart";
            ringSeries.ChartArea = "ChartArea1";
            ringSeries.ChartType = SeriesChartType.Doughnut;
            ringSeries.IsXValueIndexed = true;
            ringSeries.Legend = "Legend1";
            ringSeries.Name = "Series1";
            this.ringChart.Series.Add(ringSeries);
            this.ringChart.Size = new Size(137, 115);
            this.ringChart.TabIndex = 1;
            // 
            // coverageChart
            // 
            coverageArea.Name = "ChartArea1";
            this.coverageChart.ChartAreas.Add(coverageArea);
            coverageLegend.Enabled = false;
            coverageLegend.Name = "Legend1";
            this.coverageChart.Legends.Add(coverageLegend);
            this.coverageChart.Location = new Point(146, 16);
            this.coverageChart.Name = "coverageChart";
            coverageSeries.ChartArea = "ChartArea1";
            coverageSeries.ChartType = SeriesChartType.Doughnut;
            coverageSeries.IsXValueIndexed = true;
            coverageSeries.Legend = "Legend1";
            coverageSeries.Name = "Series1";
            this.coverageChart.Series.Add(coverageSeries);
            this.coverageChart.Size = new Size(137, 115);
            this.coverageChart.TabIndex = 0;
            // 
            // titlePanel
            // 
            this.titlePanel.BackColor = Color.Transparent;
            this.titlePanel.Controls.Add(this.titleLabel);
            this.titlePanel.Dock = DockStyle.Top;
            this.titlePanel.Location = new Point(0, 0);
            this.titlePanel.Name = "titlePanel";
            this.titlePanel.Size = new Size(733, 45);
            this.titlePanel.TabIndex = 9;
            // 
            // titleLabel
            // 
            this.titleLabel.Dock = DockStyle.Fill;
            this.titleLabel.Font = new Font("宋体", 15F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.titleLabel.Location = new Point(0, 0);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new Size(733, 45);
            this.titleLabel.TabIndex = 0;
            this.titleLabel.Text = "能力分析";
            this.titleLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // nameColumn
            // 
            this.nameColumn.DataPropertyName = "FirstValue";
            nameColumnStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            nameColumnStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.nameColumn.DefaultCellStyle = nameColumnStyle;
            this.nameColumn.FillWeight = 40F;
            this.nameColumn.HeaderText = "知识点";
            this.nameColumn.Name = "nameColumn";
            this.nameColumn.ReadOnly = true;
            this.nameColumn.Resizable = DataGridViewTriState.False;
            this.nameColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // totalColumn
            // 
            this.totalColumn.DataPropertyName = "SecordValue";
            this.totalColumn.FillWeight = 10F;
            this.totalColumn.HeaderText = "题量";
            this.totalColumn.Name = "totalColumn";
            this.totalColumn.ReadOnly = true;
            this.totalColumn.Resizable = DataGridViewTriState.False;
            this.totalColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // practicedColumn
            // 
            this.practicedColumn.DataPropertyName = "ThirdValue";
            this.practicedColumn.FillWeight = 10F;
            this.practicedColumn.HeaderText = "已练";
            this.practicedColumn.Name = "practicedColumn";
            this.practicedColumn.ReadOnly = true;
            this.practicedColumn.Resizable = DataGridViewTriState.False;
            this.practicedColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // correctColumn
            // 
            this.correctColumn.DataPropertyName = "FourthValue";
            this.correctColumn.FillWeight = 10F;
            this.correctColumn.HeaderText = "答对";
            this.correctColumn.Name = "correctColumn";
            this.correctColumn.ReadOnly = true;
            this.correctColumn.Resizable = DataGridViewTriState.False;
            this.correctColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // accuracyColumn
            // 
            this.accuracyColumn.DataPropertyName = "FifthValue";
            this.accuracyColumn.FillWeight = 10F;
            this.accuracyColumn.HeaderText = "正确率";
            this.accuracyColumn.Name = "accuracyColumn";
            this.accuracyColumn.ReadOnly = true;
            this.accuracyColumn.Resizable = DataGridViewTriState.False;
            this.accuracyColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // masteryColumn
            // 
            this.masteryColumn.DataPropertyName = "SixthValue";
            this.masteryColumn.FillWeight = 10F;
            this.masteryColumn.HeaderText = "掌握率";
            this.masteryColumn.Name = "masteryColumn";
            this.masteryColumn.ReadOnly = true;
            // 
            // coverageColumn
            // 
            this.coverageColumn.DataPropertyName = "SeventhValue";
            this.coverageColumn.FillWeight = 10F;
            this.coverageColumn.HeaderText = "覆盖率";
            this.coverageColumn.Name = "coverageColumn";
            this.coverageColumn.ReadOnly = true;
            // 
            // FrmAbility
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(240, 240, 244);
            this.ClientSize = new Size(733, 526);
            this.Controls.Add(this.mainPanel);
            this.Name = "FrmAbility";
            this.Text = "能力分析";
            this.mainPanel.ResumeLayout(false);
            this.gridPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.knowledgeGrid)).EndInit();
            this.summaryPanel.ResumeLayout(false);
            this.chartPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.knowledgeChart)).EndInit();
            this.statsPanel.ResumeLayout(false);
            this.statsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ringChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.coverageChart)).EndInit();
            this.titlePanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
