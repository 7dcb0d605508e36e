/*
 * Shows one node of a knowledge tree as a row with a title, an excised/total count and a button,
 * and nests a child row for each child node, built recursively by the constructor. Each row links
 * back to its parent row, so count refreshes can climb to the root. They can also descend through
 * the child rows. Clicking the button opens the excise dialog for that node, then refreshes counts
 * both ways. The expand picture toggles whether the child panel is shown.
 */
namespace Wellazo.Exams.Dratetra.UserControls
{
    using Wellazo.Collections.Trees;
    using Wellazo.Exams;
    using Wellazo.Exams.DataAccess;
    using Wellazo.Exams.Dratetra;
    using Wellazo.Exams.Dratetra.Properties;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public class TreeViewItem : UserControl
    {
        private TreeViewItem parentItem;
        private Wellazo.Exams.DataAccess.Subject subject;
        private QuestionType questionType;
        private TreeNode<Knowledge> node;
        private bool collapse = true;
        /// <summary>
        /// Raised from a title click, but only when the node has at least one child.
        /// </summary>
        public EventHandler ClickHelper;
        private IContainer components;
        private Panel pnHeader;
        private Panel pnTitle;
        private Label lbCount;
        private FlowLayoutPanel pnCmd;
        private Button btnExcise;
        private Panel pnLeft;
        private Panel panel1;
        private Panel pnSub;
        private Label lbTitle;
        private Panel pnBtnExpand;
        private PictureBox pbBtnExpand;

        /// <summary>
        /// The caller passes collapse for this row only; every child row is built with collapse set
        /// to true and showBtn set to true.
        /// </summary>
        public TreeViewItem(TreeNode<Knowledge> root, Wellazo.Exams.DataAccess.Subject subject, bool showBtn, bool collapse = false)
        {
            this.InitializeComponent();
            this.Node = root;
            this.Subject = subject;
            this.btnExcise.Visible = this.lbCount.Visible = showBtn;
            this.lbTitle.Text = root.Value.Name;
            if (showBtn)
            {
                // For example, 3 excised out of 10 gives "3 / 10".
                this.lbCount.Text = string.Format("{0} / {1}", root.Value.TotalExcisedCount, root.Value.TotalCount);
            }
            if (root.Children != null)
            {
                if (root.Children.Count() > 0)
                {
                    // Controls docked Top stack with the last one added at the top, so adding
                    // children in descending SourceCode order shows them top to bottom in
                    // ascending order.
                    foreach (TreeNode<Knowledge> node in root.Children.OrderByDescending(o => o.Value.SourceCode))
                    {
                        TreeViewItem item = new TreeViewItem(node, this.Subject, true, true) {
                            Dock = DockStyle.Top,
                            ParentItem = this
                        };
                        this.pnSub.Controls.Add(item);
                    }
                    // Set through the property so the icon and the child panel's visibility match
                    // the flag.
                    this.Collapse = collapse;
                    this.pbBtnExpand.Visible = true;
                    return;
                }
            }
            // Leaf rows never call the Collapse setter, so the expand picture is simply hidden.
            this.pbBtnExpand.Visible = false;
        }

        private TreeViewItem ParentItem
        {
            get
            {
                return this.parentItem;
            }
            set
            {
                this.parentItem = value;
            }
        }

        public Wellazo.Exams.DataAccess.Subject Subject
        {
            get
            {
                return this.subject;
            }
            set
            {
                this.subject = value;
            }
        }

        public QuestionType QuestionType
        {
            get
            {
                return this.questionType;
            }
            set
            {
                this.questionType = value;
            }
        }

        public TreeNode<Knowledge> Node
        {
            get
            {
                return this.node;
            }
            set
            {
                this.node = value;
            }
        }

        /// <summary>
        /// Refreshes this row, then recurses up through ParentItem to the root, so each ancestor
        /// re-reads its own node's totals.
        /// </summary>
        public void UpdateQuestionCount()
        {
            this.lbCount.Text = string.Format("{0} / {1}", this.Node.Value.TotalExcisedCount, this.Node.Value.TotalCount);
            TreeViewItem item = this.ParentItem;
            if (item != null)
            {
                item.UpdateQuestionCount();
            }
            // With TotalCount 0 there is nothing to excise, so the button is disabled.
            this.btnExcise.Enabled = this.Node.Value.TotalCount > 0;
        }

        /// <summary>
        /// Walks down the child panel depth-first and refreshes only the labels; unlike
        /// UpdateQuestionCount, it leaves button state unchanged.
        /// </summary>
        public void UpdateSubItemQustionCount(TreeViewItem tv)
        {
            foreach (Control control in tv.pnSub.Controls)
            {
                TreeViewItem item = control as TreeViewItem;
                item.lbCount.Text = string.Format("{0} / {1}", item.Node.Value.TotalExcisedCount, item.Node.Value.TotalCount);
                this.UpdateSubItemQustionCount(item);
            }
        }

        public bool Collapse
        {
            get
            {
                return this.collapse;
            }
            set
            {
                this.collapse = value;
                // Collapsed shows the collapsed icon and hides the child rows; expanded does the
                // reverse.
                this.pbBtnExpand.BackgroundImage = this.Collapse ? Resources.CollapsedIcon : Resources.ExpandedIcon;
                this.pnSub.Visible = !this.Collapse;
            }
        }

        private void btnExcise_Click(object sender, EventArgs e)
        {
            ExciseModeFrm mfrm = new ExciseModeFrm {
                Node = this.Node,
                Subject = this.Subject
            };
            // The owning form stays hidden while the modal dialog runs. Counts are refreshed up
            // and down before it is shown again.
            this.ParentForm.Hide();
            mfrm.ShowDialog();
            mfrm.Dispose();
            this.UpdateQuestionCount();
            this.UpdateSubItemQustionCount(this);
            this.ParentForm.Show();
        }

        private void ControlEnter(object sender, EventArgs e)
        {
            this.BackColor = Color.FromArgb(248, 248, 248);
        }

        private void ControlLeave(object sender, EventArgs e)
        {
            this.BackColor = Color.White;
        }

        private void lbTitle_Click(object sender, EventArgs e)
        {
            if ((this.ClickHelper != null) && (this.Node.Children.Count() > 0))
            {
                this.ClickHelper(this, e);
                this.Select();
            }
        }

        private void pbBtnExpand_Click(object sender, EventArgs e)
        {
            this.Collapse = !this.Collapse;
        }

        private void TreeViewItem_Paint(object sender, PaintEventArgs e)
        {
            // Only the bottom edge is Solid, so the row draws a single 1-pixel light gray line
            // under itself.
            ControlPaint.DrawBorder(e.Graphics, (sender as Control).ClientRectangle, Color.FromArgb(255, 240, 240, 240), 1, ButtonBorderStyle.None, Color.FromArgb(255, 113, 192, 255), 1, ButtonBorderStyle.None, Color.FromArgb(255, 113, 192, 255), 1, ButtonBorderStyle.None, Color.FromArgb(255, 240, 240, 240), 1, ButtonBorderStyle.Solid);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls are added to this control in the order pnSub, panel1, pnHeader. The header
        /// therefore docks to the top first, panel1 takes an 18-pixel left strip, and pnSub fills
        /// the rest, which indents child rows under the header.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnHeader = new Panel();
            this.pnTitle = new Panel();
            this.lbCount = new Label();
            this.pnCmd = new FlowLayoutPanel();
            this.btnExcise = new Button();
            this.pnLeft = new Panel();
            this.panel1 = new Panel();
            this.pnSub = new Panel();
            this.lbTitle = new Label();
            this.pnBtnExpand = new Panel();
            this.pbBtnExpand = new PictureBox();
            this.pnHeader.SuspendLayout();
            this.pnTitle.SuspendLayout();
            this.pnCmd.SuspendLayout();
            ((ISupportInitialize) this.pbBtnExpand).BeginInit();
            this.pnBtnExpand.SuspendLayout();
            this.SuspendLayout();
            this.pnHeader.Controls.Add(this.lbTitle);
            this.pnHeader.Controls.Add(this.pnTitle);
            this.pnHeader.Controls.Add(this.pnCmd);
            this.pnHeader.Controls.Add(this.pnBtnExpand);
            this.pnHeader.Controls.Add(this.pnLeft);
            this.pnHeader.Dock = DockStyle.Top;
            this.pnHeader.Location = new Point(0, 0);
            this.pnHeader.Name = "pnHeader";
            this.pnHeader.Size = new Size(725, 48);
            this.pnHeader.TabIndex = 15;
            this.pnTitle.BackColor = Color.Transparent;
            this.pnTitle.Controls.Add(this.lbCount);
            this.pnTitle.Dock = DockStyle.Right;
            this.pnTitle.Location = new Point(413, 0);
            this.pnTitle.Name = "pnTitle";
            this.pnTitle.Size = new Size(207, 48);
            this.pnTitle.TabIndex = 17;
            this.lbCount.AutoSize = true;
            this.lbCount.Font = new System.Drawing.Font("微软雅黑", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.lbCount.ForeColor = Color.Gray;
            this.lbCount.Location = new Point(3, 19);
            this.lbCount.Name = "lbCount";
            this.lbCount.Size = new Size(0, 12);
            this.lbCount.TabIndex = 0;
            this.pnCmd.BackColor = Color.Transparent;
            this.pnCmd.Controls.Add(this.btnExcise);
            this.pnCmd.Dock = DockStyle.Right;
            this.pnCmd.FlowDirection = FlowDirection.RightToLeft;
            this.pnCmd.Location = new Point(620, 0);
            this.pnCmd.Name = "pnCmd";
            this.pnCmd.Size = new Size(105, 48);
            this.pnCmd.TabIndex = 16;
            this.btnExcise.Location = new Point(10, 8);
            this.btnExcise.Margin = new Padding(0, 8, 10, 8);
            this.btnExcise.Name = "btnExcise";
            this.btnExcise.Size = new Size(85, 33);
            this.btnExcise.TabIndex = 2;
            this.btnExcise.Text = "抽  题";
            this.btnExcise.UseVisualStyleBackColor = true;
            this.btnExcise.Click += new EventHandler(this.btnExcise_Click);
            this.pnLeft.BackColor = Color.White;
            this.pnLeft.Dock = DockStyle.Left;
            this.pnLeft.Location = new Point(0, 0);
            this.pnLeft.Name = "pnLeft";
            this.pnLeft.Size = new Size(18, 48);
            this.pnLeft.TabIndex = 11;
            this.panel1.BackColor = Color.White;
            this.panel1.Dock = DockStyle.Left;
            this.panel1.Location = new Point(0, 48);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(18, 0);
            this.panel1.TabIndex = 18;
            this.pnSub.AutoSize = true;
            this.pnSub.Dock = DockStyle.Fill;
            this.pnSub.Location = new Point(18, 48);
            this.pnSub.Name = "pnSub";
            this.pnSub.Size = new Size(707, 0);
            this.pnSub.TabIndex = 19;
            this.lbTitle.BackColor = Color.Transparent;
            this.lbTitle.Dock = DockStyle.Fill;
            this.lbTitle.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.lbTitle.Location = new Point(44, 0);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new Size(369, 48);
            this.lbTitle.TabIndex = 19;
            this.lbTitle.TextAlign = ContentAlignment.MiddleLeft;
            this.pbBtnExpand.BackColor = Color.Transparent;
            this.pbBtnExpand.BackgroundImage = Resources.CollapsedIcon;
            this.pbBtnExpand.BackgroundImageLayout = ImageLayout.Center;
            this.pbBtnExpand.Dock = DockStyle.Left;
            this.pbBtnExpand.Location = new Point(0, 0);
            this.pbBtnExpand.Name = "pbBtnExpand";
            this.pbBtnExpand.Size = new Size(23, 48);
            this.pbBtnExpand.TabIndex = 14;
            this.pbBtnExpand.TabStop = false;
            this.pbBtnExpand.Click += new EventHandler(this.pbBtnExpand_Click);
            this.pnBtnExpand.BackColor = Color.Transparent;
            this.pnBtnExpand.Controls.Add(this.pbBtnExpand);
            this.pnBtnExpand.Dock = DockStyle.Left;
            this.pnBtnExpand.Location = new Point(18, 0);
            this.pnBtnExpand.Name = "pnBtnExpand";
            this.pnBtnExpand.Size = new Size(26, 48);
            this.pnBtnExpand.TabIndex = 12;
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.pnSub);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnHeader);
            this.Name = "TreeViewItem";
            this.Size = new Size(725, 48);
            this.Paint += new PaintEventHandler(this.TreeViewItem_Paint);
            this.pnHeader.ResumeLayout(false);
            this.pnTitle.ResumeLayout(false);
            this.pnTitle.PerformLayout();
            this.pnCmd.ResumeLayout(false);
            ((ISupportInitialize) this.pbBtnExpand).EndInit();
            this.pnBtnExpand.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
