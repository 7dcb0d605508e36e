namespace Wellazo.Exams.Dratetra.UserControls
{
    partial class KnowledgeTree
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.headerPanel = new System.Windows.Forms.Panel();
            this.knowledgeHeaderLabel = new System.Windows.Forms.Label();
            this.countHeaderLabel = new System.Windows.Forms.Label();
            this.spacerLabel = new System.Windows.Forms.Label();
            this.knowledgesContainer = new System.Windows.Forms.Panel();
            this.headerPanel.SuspendLayout();
            this.knowledgesContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // headerPanel
            // 
            this.headerPanel.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.headerPanel.Controls.Add(this.knowledgeHeaderLabel);
            this.headerPanel.Controls.Add(this.countHeaderLabel);
            this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerPanel.Location = new System.Drawing.Point(0, 0);
            this.headerPanel.Name = Localization.StringTable.GetString(2746);
            this.headerPanel.Size = new System.Drawing.Size(800, 45);
            this.headerPanel.TabIndex = 0;
            // 
            // knowledgeHeaderLabel
            // 
            this.knowledgeHeaderLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.knowledgeHeaderLabel.Font = new System.Drawing.Font(Localization.StringTable.GetString(1792), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.knowledgeHeaderLabel.ForeColor = System.Drawing.Color.Black;
            this.knowledgeHeaderLabel.Location = new System.Drawing.Point(0, 0);
            this.knowledgeHeaderLabel.Name = Localization.StringTable.GetString(2064);
            this.knowledgeHeaderLabel.Size = new System.Drawing.Size(486, 45);
            this.knowledgeHeaderLabel.TabIndex = 7;
            this.knowledgeHeaderLabel.Text = Localization.StringTable.GetString(12764);
            this.knowledgeHeaderLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // countHeaderLabel
            // 
            this.countHeaderLabel.Dock = System.Windows.Forms.DockStyle.Right;
            this.countHeaderLabel.Font = new System.Drawing.Font(Localization.StringTable.GetString(1792), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.countHeaderLabel.ForeColor = System.Drawing.Color.Black;
            this.countHeaderLabel.Location = new System.Drawing.Point(486, 0);
            this.countHeaderLabel.Name = Localization.StringTable.GetString(1174);
            this.countHeaderLabel.Size = new System.Drawing.Size(314, 45);
            this.countHeaderLabel.TabIndex = 4;
            this.countHeaderLabel.Text = Localization.StringTable.GetString(12772);
            this.countHeaderLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // spacerLabel
            // 
            this.spacerLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacerLabel.Location = new System.Drawing.Point(0, 0);
            this.spacerLabel.Name = Localization.StringTable.GetString(3362);
            this.spacerLabel.Size = new System.Drawing.Size(800, 14);
            this.spacerLabel.TabIndex = 0;
            // 
            // knowledgesContainer
            // 
            this.knowledgesContainer.AutoScroll = true;
            this.knowledgesContainer.Controls.Add(this.spacerLabel);
            this.knowledgesContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.knowledgesContainer.Location = new System.Drawing.Point(0, 45);
            this.knowledgesContainer.Name = Localization.StringTable.GetString(12786);
            this.knowledgesContainer.Size = new System.Drawing.Size(800, 387);
            this.knowledgesContainer.TabIndex = 1;
            // 
            // KnowledgeTree
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.knowledgesContainer);
            this.Controls.Add(this.headerPanel);
            this.Name = Localization.StringTable.GetString(12808);
            this.Size = new System.Drawing.Size(800, 432);
            this.Load += new System.EventHandler(this.KnowledgeTree_Load);
            this.headerPanel.ResumeLayout(false);
            this.knowledgesContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel headerPanel;
        private System.Windows.Forms.Label knowledgeHeaderLabel;
        private System.Windows.Forms.Label countHeaderLabel;
        private System.Windows.Forms.Label spacerLabel;
        private System.Windows.Forms.Panel knowledgesContainer;
    }
}
