namespace Wellazo.Exams.Dratetra
{
    partial class MainButton
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainButton));
            this.panelC = new System.Windows.Forms.Panel();
            this.panelC1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.panelC2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panelC3 = new System.Windows.Forms.Panel();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.panelC.SuspendLayout();
            this.panelC1.SuspendLayout();
            this.panelC2.SuspendLayout();
            this.panelC3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // panelC
            // 
            this.panelC.BackColor = System.Drawing.Color.Transparent;
            this.panelC.Controls.Add(this.panelC1);
            this.panelC.Controls.Add(this.panelC2);
            this.panelC.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelC.Location = new System.Drawing.Point(110, 0);
            this.panelC.Name = "panelC";
            this.panelC.Size = new System.Drawing.Size(140, 120);
            this.panelC.TabIndex = 1;
            this.panelC.Click += (s, e) => RaiseClick(e);
            this.panelC.MouseLeave += (s, e) => BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            // 
            // panelC1
            // 
            this.panelC1.BackColor = System.Drawing.Color.Transparent;
            this.panelC1.Controls.Add(this.label2);
            this.panelC1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelC1.Location = new System.Drawing.Point(0, 60);
            this.panelC1.Name = "panelC1";
            this.panelC1.Size = new System.Drawing.Size(140, 60);
            this.panelC1.TabIndex = 1;
            this.panelC1.Click += (s, e) => RaiseClick(e);
            this.panelC1.MouseLeave += (s, e) => BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("Microsoft YaHei UI", 10F);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(143, 143, 143);
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(140, 60);
            this.label2.TabIndex = 0;
            this.label2.Text = "label2";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label2.Click += (s, e) => RaiseClick(e);
            this.label2.MouseEnter += (s, e) => BackColor = System.Drawing.Color.FromArgb(207, 235, 255);
            this.label2.MouseLeave += (s, e) => BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            // 
            // panelC2
            // 
            this.panelC2.BackColor = System.Drawing.Color.Transparent;
            this.panelC2.Controls.Add(this.label1);
            this.panelC2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelC2.Location = new System.Drawing.Point(0, 0);
            this.panelC2.Name = "panelC2";
            this.panelC2.Size = new System.Drawing.Size(140, 60);
            this.panelC2.TabIndex = 0;
            this.panelC2.Click += (s, e) => RaiseClick(e);
            this.panelC2.MouseEnter += (s, e) => BackColor = System.Drawing.Color.FromArgb(207, 235, 255);
            this.panelC2.MouseLeave += (s, e) => BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label1.Font = new System.Drawing.Font("Microsoft YaHei UI", 16.5F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.label1.Location = new System.Drawing.Point(0, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(140, 48);
            this.label1.TabIndex = 0;
            this.label1.Text = "label1";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label1.Click += (s, e) => RaiseClick(e);
            this.label1.MouseEnter += (s, e) => BackColor = System.Drawing.Color.FromArgb(207, 235, 255);
            this.label1.MouseLeave += (s, e) => BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            // 
            // panelC3
            // 
            this.panelC3.BackColor = System.Drawing.Color.Transparent;
            this.panelC3.Controls.Add(this.pictureBox);
            this.panelC3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelC3.Location = new System.Drawing.Point(0, 0);
            this.panelC3.Name = "panelC3";
            this.panelC3.Size = new System.Drawing.Size(110, 120);
            this.panelC3.TabIndex = 2;
            this.panelC3.Click += (s, e) => RaiseClick(e);
            this.panelC3.MouseEnter += (s, e) => BackColor = System.Drawing.Color.FromArgb(207, 235, 255);
            this.panelC3.MouseLeave += (s, e) => BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            // 
            // pictureBox
            // 
            this.pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox.Image")));
            this.pictureBox.Location = new System.Drawing.Point(8, 12);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(96, 96);
            this.pictureBox.TabIndex = 0;
            this.pictureBox.TabStop = false;
            this.pictureBox.Click += (s, e) => RaiseClick(e);
            this.pictureBox.MouseEnter += (s, e) => BackColor = System.Drawing.Color.FromArgb(207, 235, 255);
            this.pictureBox.MouseLeave += (s, e) => BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            // 
            // MainButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.Controls.Add(this.panelC3);
            this.Controls.Add(this.panelC);
            this.Name = "MainButton";
            this.Size = new System.Drawing.Size(250, 120);
            this.Paint += (s, e) => System.Windows.Forms.ControlPaint.DrawBorder(e.Graphics, (s as System.Windows.Forms.Control).ClientRectangle, System.Drawing.Color.FromArgb(255, 113, 192, 255), 1, System.Windows.Forms.ButtonBorderStyle.Solid, System.Drawing.Color.FromArgb(255, 113, 192, 255), 1, System.Windows.Forms.ButtonBorderStyle.Solid, System.Drawing.Color.FromArgb(255, 113, 192, 255), 1, System.Windows.Forms.ButtonBorderStyle.Solid, System.Drawing.Color.FromArgb(255, 113, 192, 255), 1, System.Windows.Forms.ButtonBorderStyle.Solid);
            this.MouseEnter += (s, e) => BackColor = System.Drawing.Color.FromArgb(207, 235, 255);
            this.panelC.ResumeLayout(false);
            this.panelC1.ResumeLayout(false);
            this.panelC2.ResumeLayout(false);
            this.panelC3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private event System.EventHandler InnerClick;
        private System.Windows.Forms.Panel panelC;
        private System.Windows.Forms.Panel panelC2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panelC1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panelC3;
        private System.Windows.Forms.PictureBox pictureBox;
    }
}
