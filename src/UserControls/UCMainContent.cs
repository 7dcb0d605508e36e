/*
 * Lays out MainButton controls in a fill-docked flow panel in the order they are added, either
 * through the params constructor or through later calls to AddMainButton.
 */
using Wellazo.Windows;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Wellazo.Exams.Dratetra.UserControls
{
    public class UCMainContent : UserControl
    {
        IList<MainButton> btns;
        private IContainer components;
        private FlowLayoutPanel pnlContent;

        public UCMainContent()
        {
            btns = new List<MainButton>();
            InitializeComponent();
        }

        public void AddMainButton(MainButton button)
        {
            btns.Add(button);
            pnlContent.Controls.Add(button);
            // Each button gets a 20-pixel margin on every side, which spaces it from its
            // neighbours in the flow.
            button.Margin = new Padding(20, 20, 20, 20);
        }

        public UCMainContent(params MainButton[] buttons)
            : this()
        {
            foreach (var button in buttons)
            {
                AddMainButton(button);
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

        private void InitializeComponent()
        {
            this.pnlContent = new FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            this.pnlContent.Dock = DockStyle.Fill;
            this.pnlContent.Location = new Point(0, 0);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new Size(150, 150);
            this.pnlContent.TabIndex = 11;
            // 
            // UCMainContent
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pnlContent);
            this.Name = "UCMainContent";
            this.ResumeLayout(false);
        }
    }
}
