/*
 * Shows one grid row per exam set, filled from history records, and turns a click on a row's
 * action button into an OnStartExam event carrying that set's number. Bind rebuilds every row on
 * each call, and the set number it writes into the first cell is what the click handler reads
 * back.
 */
using Wellazo.Windows;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Wellazo.Exams.Dratetra.UserControls
{
    public class UCGrid : UserControl
    {
        private IContainer components;
        private DataGridView gdData;
        private DataGridViewTextBoxColumn colSetNo;
        private DataGridViewTextBoxColumn colTotalScore;
        private DataGridViewTextBoxColumn colLastTime;
        private DataGridViewTextBoxColumn colScore;
        private DataGridViewTextBoxColumn colTimes;
        private DataGridViewButtonColumn cmdAction;

        /// <summary>
        /// Runs the parameterless constructor first, so the columns exist before Bind adds rows.
        /// </summary>
        public UCGrid(IEnumerable<ExamHistoryRecord> history, int setno) : this()
        {
            this.Bind(history, setno);
        }

        public UCGrid()
        {
            InitializeComponent();
        }

        /// <summary>
        /// History is keyed by SetNo, so duplicate set numbers make ToDictionary throw, and records
        /// whose SetNo is outside 1..setno are never shown. Example: setno 3 with a record for set
        /// 2 gives three rows, with only the second one filled.
        /// </summary>
        public void Bind(IEnumerable<ExamHistoryRecord> history, int setno)
        {
            this.gdData.Rows.Clear();

            var dict = history.ToDictionary(m => m.SetNo);

            for (int i = 0; i < setno; i++)
            {
                gdData.Rows.Add();
                if (dict.ContainsKey(i + 1))
                {
                    // A record with a default LastTime counts as not taken and falls through to
                    // the blank row.
                    if (dict[i + 1].LastTime != default(DateTime))
                    {
                        gdData.Rows[i].Cells[2].Value = dict[i + 1].LastTime.ToString("yyyy/MM/dd HH:mm");
                        gdData.Rows[i].Cells[1].Value = dict[i + 1].TotalScore;
                        gdData.Rows[i].Cells[3].Value = dict[i + 1].Score;
                        gdData.Rows[i].Cells[4].Value = dict[i + 1].Times;
                        gdData.Rows[i].Cells[5].Value = "重考";
                        gdData.Rows[i].Cells[0].Value = i + 1;
                        continue;
                    }
                }

                gdData.Rows[i].Cells[2].Value = "";
                gdData.Rows[i].Cells[3].Value = "";
                gdData.Rows[i].Cells[4].Value = 0;
                gdData.Rows[i].Cells[1].Value = "";
                gdData.Rows[i].Cells[5].Value = "开始";
                gdData.Rows[i].Cells[0].Value = i + 1;
            }
        }

        private void gdData_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        public class SetNoEventArgs : EventArgs
        {
            public int SetNo { get; set; }
        }

        public delegate void SetNoEventHandler(object sender, SetNoEventArgs e);
        public event SetNoEventHandler OnStartExam;
        private void gdData_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            if (gdData.Columns[e.ColumnIndex] is DataGridViewButtonColumn)
            {
                // The cast relies on Bind having stored an int in the first cell.
                var setno = (int) gdData.Rows[e.RowIndex].Cells[0].Value;
                if (OnStartExam != null)
                {
                    OnStartExam(this, new SetNoEventArgs() {SetNo = setno});
                }
            }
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
        /// The column order here fixes the cell indices Bind writes: 0 set, 1 total score, 2 last
        /// time, 3 score, 4 times, 5 action button.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            this.gdData = new DataGridView();
            this.colSetNo = new DataGridViewTextBoxColumn();
            this.colTotalScore = new DataGridViewTextBoxColumn();
            this.colLastTime = new DataGridViewTextBoxColumn();
            this.colScore = new DataGridViewTextBoxColumn();
            this.colTimes = new DataGridViewTextBoxColumn();
            this.cmdAction = new DataGridViewButtonColumn();
            ((ISupportInitialize)this.gdData).BeginInit();
            this.SuspendLayout();
            // 
            // gdData
            // 
            this.gdData.AllowUserToAddRows = false;
            this.gdData.AllowUserToDeleteRows = false;
            this.gdData.AllowUserToResizeColumns = false;
            this.gdData.AllowUserToResizeRows = false;
            this.gdData.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.gdData.BackgroundColor = Color.White;
            this.gdData.BorderStyle = BorderStyle.None;
            this.gdData.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = Color.FromArgb(207, 235, 255);
            headerStyle.Font = new Font(DefaultFont.FontFamily, 18F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.gdData.ColumnHeadersDefaultCellStyle = headerStyle;
            this.gdData.ColumnHeadersHeight = 32;
            this.gdData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gdData.Columns.AddRange(new DataGridViewColumn[] {
                this.colSetNo,
                this.colTotalScore,
                this.colLastTime,
                this.colScore,
                this.colTimes,
                this.cmdAction});
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = SystemColors.Window;
            cellStyle.Font = new Font(DefaultFont.FontFamily, 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            cellStyle.ForeColor = SystemColors.ControlText;
            cellStyle.SelectionBackColor = Color.White;
            cellStyle.SelectionForeColor = SystemColors.ControlText;
            cellStyle.WrapMode = DataGridViewTriState.False;
            this.gdData.DefaultCellStyle = cellStyle;
            this.gdData.Dock = DockStyle.Fill;
            this.gdData.EnableHeadersVisualStyles = false;
            this.gdData.GridColor = Color.White;
            this.gdData.Location = new Point(0, 0);
            this.gdData.Margin = new Padding(20);
            this.gdData.MultiSelect = false;
            this.gdData.Name = "gdData";
            this.gdData.ReadOnly = true;
            this.gdData.RowHeadersVisible = false;
            this.gdData.RowHeadersWidth = 50;
            this.gdData.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.gdData.RowTemplate.DefaultCellStyle.ForeColor = Color.Black;
            this.gdData.RowTemplate.Height = 23;
            this.gdData.Size = new Size(699, 520);
            this.gdData.TabIndex = 5;
            this.gdData.CellClick += new DataGridViewCellEventHandler(this.gdData_CellClick);
            this.gdData.CellContentClick += new DataGridViewCellEventHandler(this.gdData_CellContentClick);
            // 
            // colSetNo
            // 
            this.colSetNo.FillWeight = 10F;
            this.colSetNo.HeaderText = "Set";
            this.colSetNo.Name = "colSetNo";
            this.colSetNo.ReadOnly = true;
            this.colSetNo.Resizable = DataGridViewTriState.False;
            this.colSetNo.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colTotalScore
            // 
            this.colTotalScore.FillWeight = 10F;
            this.colTotalScore.HeaderText = "Total Score";
            this.colTotalScore.Name = "colTotalScore";
            this.colTotalScore.ReadOnly = true;
            this.colTotalScore.Resizable = DataGridViewTriState.False;
            this.colTotalScore.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colLastTime
            // 
            this.colLastTime.FillWeight = 25F;
            this.colLastTime.HeaderText = "Last Time";
            this.colLastTime.Name = "colLastTime";
            this.colLastTime.ReadOnly = true;
            this.colLastTime.Resizable = DataGridViewTriState.False;
            this.colLastTime.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colScore
            // 
            this.colScore.FillWeight = 20F;
            this.colScore.HeaderText = "Score";
            this.colScore.Name = "colScore";
            this.colScore.ReadOnly = true;
            this.colScore.Resizable = DataGridViewTriState.False;
            this.colScore.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colTimes
            // 
            this.colTimes.FillWeight = 20F;
            this.colTimes.HeaderText = "Times";
            this.colTimes.Name = "colTimes";
            this.colTimes.ReadOnly = true;
            this.colTimes.Resizable = DataGridViewTriState.False;
            this.colTimes.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // cmdAction
            // 
            this.cmdAction.FillWeight = 20F;
            this.cmdAction.HeaderText = "Action";
            this.cmdAction.Name = "cmdAction";
            this.cmdAction.ReadOnly = true;
            this.cmdAction.Resizable = DataGridViewTriState.False;
            this.cmdAction.Text = "Start";
            // 
            // UCGrid
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.gdData);
            this.Name = "UCGrid";
            this.Size = new Size(699, 520);
            ((ISupportInitialize)this.gdData).EndInit();
            this.ResumeLayout(false);
        }
    }
}
