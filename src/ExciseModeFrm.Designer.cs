namespace Wellazo.Exams.Dratetra
{
    partial class ExciseModeFrm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExciseModeFrm));
            this.titlePanel = new System.Windows.Forms.Panel();
            this.close = new System.Windows.Forms.Label();
            this.knowledge = new System.Windows.Forms.Label();
            this.modePanel = new System.Windows.Forms.Panel();
            this.error = new Wellazo.Exams.Dratetra.UserControls.UCQuestionNo();
            this.btnError = new System.Windows.Forms.Button();
            this.notDo = new Wellazo.Exams.Dratetra.UserControls.UCQuestionNo();
            this.already = new Wellazo.Exams.Dratetra.UserControls.UCQuestionNo();
            this.btnAll = new System.Windows.Forms.Button();
            this.btnRight = new System.Windows.Forms.Button();
            this.modeLabel = new System.Windows.Forms.Label();
            this.btnStart = new System.Windows.Forms.Button();
            this.titlePanel.SuspendLayout();
            this.modePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // titlePanel
            // 
            this.titlePanel.Controls.Add(this.close);
            this.titlePanel.Controls.Add(this.knowledge);
            this.titlePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.titlePanel.Location = new System.Drawing.Point(0, 0);
            this.titlePanel.Name = "titlePanel";
            this.titlePanel.Size = new System.Drawing.Size(763, 115);
            this.titlePanel.TabIndex = 0;
            this.titlePanel.Paint += new System.Windows.Forms.PaintEventHandler(this.Panel_Paint);
            // 
            // close
            // 
            this.close.AutoSize = true;
            this.close.Font = new System.Drawing.Font("", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.close.ForeColor = System.Drawing.Color.FromArgb(240, 96, 0);
            this.close.Location = new System.Drawing.Point(392, 48);
            this.close.Name = "close";
            this.close.Size = new System.Drawing.Size(49, 19);
            this.close.TabIndex = 1;
            this.close.Text = "";
            // 
            // knowledge
            // 
            this.knowledge.AutoSize = true;
            this.knowledge.BackColor = System.Drawing.Color.Transparent;
            this.knowledge.Font = new System.Drawing.Font("", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.knowledge.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.knowledge.Location = new System.Drawing.Point(42, 30);
            this.knowledge.Name = "knowledge";
            this.knowledge.Size = new System.Drawing.Size(0, 19);
            this.knowledge.TabIndex = 0;
            this.knowledge.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // modePanel
            // 
            this.modePanel.BackColor = System.Drawing.Color.Transparent;
            this.modePanel.Controls.Add(this.error);
            this.modePanel.Controls.Add(this.btnError);
            this.modePanel.Controls.Add(this.notDo);
            this.modePanel.Controls.Add(this.already);
            this.modePanel.Controls.Add(this.btnAll);
            this.modePanel.Controls.Add(this.btnRight);
            this.modePanel.Controls.Add(this.modeLabel);
            this.modePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.modePanel.Location = new System.Drawing.Point(0, 115);
            this.modePanel.Name = "modePanel";
            this.modePanel.Size = new System.Drawing.Size(763, 90);
            this.modePanel.TabIndex = 1;
            this.modePanel.Paint += new System.Windows.Forms.PaintEventHandler(this.Panel_Paint);
            // 
            // error
            // 
            this.error.BackColor = System.Drawing.Color.Transparent;
            this.error.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("error.BackgroundImage")));
            this.error.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.error.DisplayMode = Wellazo.Exams.Dratetra.UserControls.DisplayMode.Done;
            this.error.Font = new System.Drawing.Font("", 9F);
            this.error.IconSize = Wellazo.Exams.Dratetra.UserControls.IconSize.Large;
            this.error.IsShowLine = false;
            this.error.Location = new System.Drawing.Point(579, 21);
            this.error.Margin = new System.Windows.Forms.Padding(0);
            this.error.Name = "error";
            this.error.No = 0;
            this.error.Question = null;
            this.error.Size = new System.Drawing.Size(28, 28);
            this.error.TabIndex = 6;
            // 
            // btnError
            // 
            this.btnError.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.btnError.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnError.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnError.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnError.Location = new System.Drawing.Point(496, 30);
            this.btnError.Name = "btnError";
            this.btnError.Size = new System.Drawing.Size(100, 35);
            this.btnError.TabIndex = 5;
            this.btnError.Text = "";
            this.btnError.UseVisualStyleBackColor = false;
            this.btnError.Click += new System.EventHandler(this.BtnQuestion_Click);
            // 
            // notDo
            // 
            this.notDo.BackColor = System.Drawing.Color.Transparent;
            this.notDo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("notDo.BackgroundImage")));
            this.notDo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.notDo.DisplayMode = Wellazo.Exams.Dratetra.UserControls.DisplayMode.Done;
            this.notDo.Font = new System.Drawing.Font("", 9F);
            this.notDo.IconSize = Wellazo.Exams.Dratetra.UserControls.IconSize.Large;
            this.notDo.IsShowLine = false;
            this.notDo.Location = new System.Drawing.Point(237, 21);
            this.notDo.Margin = new System.Windows.Forms.Padding(0);
            this.notDo.Name = "notDo";
            this.notDo.No = 0;
            this.notDo.Question = null;
            this.notDo.Size = new System.Drawing.Size(28, 28);
            this.notDo.TabIndex = 4;
            // 
            // already
            // 
            this.already.BackColor = System.Drawing.Color.Transparent;
            this.already.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("already.BackgroundImage")));
            this.already.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.already.DisplayMode = Wellazo.Exams.Dratetra.UserControls.DisplayMode.Done;
            this.already.Font = new System.Drawing.Font("", 9F);
            this.already.IconSize = Wellazo.Exams.Dratetra.UserControls.IconSize.Large;
            this.already.IsShowLine = false;
            this.already.Location = new System.Drawing.Point(402, 22);
            this.already.Margin = new System.Windows.Forms.Padding(0);
            this.already.Name = "already";
            this.already.No = 0;
            this.already.Question = null;
            this.already.Size = new System.Drawing.Size(28, 28);
            this.already.TabIndex = 3;
            // 
            // btnAll
            // 
            this.btnAll.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.btnAll.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAll.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAll.Location = new System.Drawing.Point(324, 30);
            this.btnAll.Name = "btnAll";
            this.btnAll.Size = new System.Drawing.Size(100, 35);
            this.btnAll.TabIndex = 2;
            this.btnAll.Text = "";
            this.btnAll.UseVisualStyleBackColor = false;
            this.btnAll.Click += new System.EventHandler(this.BtnQuestion_Click);
            // 
            // btnRight
            // 
            this.btnRight.BackColor = System.Drawing.Color.White;
            this.btnRight.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 96, 0);
            this.btnRight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRight.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRight.Location = new System.Drawing.Point(160, 30);
            this.btnRight.Name = "btnRight";
            this.btnRight.Size = new System.Drawing.Size(100, 35);
            this.btnRight.TabIndex = 1;
            this.btnRight.Text = "";
            this.btnRight.UseVisualStyleBackColor = false;
            this.btnRight.Click += new System.EventHandler(this.BtnQuestion_Click);
            // 
            // modeLabel
            // 
            this.modeLabel.BackColor = System.Drawing.Color.Transparent;
            this.modeLabel.Dock = System.Windows.Forms.DockStyle.Left;
            this.modeLabel.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.modeLabel.ForeColor = System.Drawing.Color.FromArgb(115, 115, 115);
            this.modeLabel.Location = new System.Drawing.Point(0, 0);
            this.modeLabel.Name = "modeLabel";
            this.modeLabel.Size = new System.Drawing.Size(100, 90);
            this.modeLabel.TabIndex = 0;
            this.modeLabel.Text = "";
            this.modeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnStart
            // 
            this.btnStart.BackColor = System.Drawing.Color.FromArgb(240, 96, 0);
            this.btnStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStart.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnStart.ForeColor = System.Drawing.Color.White;
            this.btnStart.Location = new System.Drawing.Point(283, 243);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(206, 45);
            this.btnStart.TabIndex = 3;
            this.btnStart.Text = "";
            this.btnStart.UseVisualStyleBackColor = false;
            this.btnStart.Click += new System.EventHandler(this.BtnStart_Click);
            // 
            // ExciseModeFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(763, 311);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.modePanel);
            this.Controls.Add(this.titlePanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ExciseModeFrm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.Load += new System.EventHandler(this.ExciseModeFrm_Load);
            this.titlePanel.ResumeLayout(false);
            this.titlePanel.PerformLayout();
            this.modePanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel titlePanel;
        private System.Windows.Forms.Label knowledge;
        private System.Windows.Forms.Label close;
        private System.Windows.Forms.Panel modePanel;
        private System.Windows.Forms.Label modeLabel;
        private System.Windows.Forms.Button btnAll;
        private System.Windows.Forms.Button btnRight;
        private System.Windows.Forms.Button btnStart;
        private Wellazo.Exams.Dratetra.UserControls.UCQuestionNo already;
        private Wellazo.Exams.Dratetra.UserControls.UCQuestionNo notDo;
        private System.Windows.Forms.Button btnError;
        private Wellazo.Exams.Dratetra.UserControls.UCQuestionNo error;
    }
}
