/*
 * A Windows Forms window that shows the questions holding a note, grouped by subject in a tree,
 * and lets the user view, edit, save or delete the note of a clicked question. The constructor
 * fills the tree from the database context and stores each Question in its leaf node's Tag.
 * Clicking a leaf stores that question and node in fields and shows the note and the question
 * text. Save and Delete act on those fields and write changes back with SaveChanges. Editing runs
 * in order: Edit unlocks the note box, a text change enables Save, and Save or Delete locks it
 * again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Wellazo.Exams.DataAccess;
using Wellazo.Windows;
using Wellazo.Windows.Text;

namespace Wellazo.Exams.Dratetra
{
    /// <summary>
    ///个人笔记窗体。
    /// </summary>
    public class FrmMyNote : Form
    {
        //当前笔记所属的试题。
        private Question question;
        //当前笔记所在的树节点。
        private TreeNode questionNode;

        /// <summary>
        /// 实例化<see cref="FrmMyNote"/>的新实例。
        /// </summary>
        public FrmMyNote()
        {
            InitializeComponent();
            // The root uses image 2, subject nodes use 0 and note leaves use 1, matching the keys
            // that InitializeComponent sets on imageList1.
            TreeNode myNotes = treeView1.Nodes.Add("我的笔记", "我的笔记", 2); //创建我的笔记的根节点。
            using (var rtbTemp = new RichTextBox())
            {
                //遍历本地笔记。
                labSubject.Text = Properties.Settings.Default.Subject;
                // Only questions whose note content is not null are listed, so a note deleted by
                // setting Content to null is left out the next time the form opens.
                var all = AppHost.ExamLauncher.DbContext.Questions.Where(o => o.Note.Content != null).GroupBy(p => p.Subject).ToList();
                foreach (var group in all)
                {
                    TreeNode node = myNotes.Nodes.Add(group.Key.Name, group.Key.Name, 0);
                    foreach (var q in group)
                    {
                        // The temporary box turns the stored RTF into plain text, which becomes
                        // both the key and the label of the leaf.
                        rtbTemp.Rtf = q.Note.Content;
                        node.Nodes.Add(rtbTemp.Text, rtbTemp.Text, 1).Tag = q;
                    }
                }
            }
        }

        private void treeView1_Click(object sender, EventArgs e)
        { 
        }
        /// <summary>
        /// 当单击树形节点时解析并显示试题。
        /// </summary>
        /// <param name="sender">事件源。</param>
        /// <param name="e">事件数据。</param>
        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Any click, even on the root or a subject node, locks the note box and disables Save,
            // so an unsaved edit is dropped.
            rtbNote.ReadOnly = true;
            cmdSave.Enabled = false;
            // Only leaf nodes carry a Question in Tag; the root and subject nodes fall to the else
            // branch.
            if (e.Node.Tag != null)
            {
                // The question and its node are kept for Save, Delete and Analyse, which act on the
                // last clicked note, whichever node the tree has selected since.
                questionNode = e.Node;
                var q = question = e.Node.Tag as Question;
                rtbNote.Rtf = q.Note.Content;
                lblChoiceType.Text = q.QuestionType.Name;
                labCreateDate.Text = q.Note.CreateDate.ToString("yyyy-MM-dd");
                tsbEdit.Enabled = tsbDelete.Enabled = true;

                // Operation-type questions show their title RTF unchanged, while other types get
                // the title, an options heading and their choice items, built with the hidden
                // _rtbHelper box.
                if (q.QuestionType.IsOperationType)
                    rtbCaption.Rtf = q.Title;
                else
                {
                    rtbCaption.ReadOnly = false;
                    rtbCaption.Rtf = "";
                    rtbCaption.AppendRtf(q.Title, _rtbHelper).AppendString("选项：", Color.Black, _rtbHelper); //题干
                    QuestionHelper.BuildChoiceItemRichTextBox(q, rtbCaption, _rtbHelper); //题选项
                    rtbCaption.ReadOnly = true;
                }
                btnAnalyse.Enabled = true;
            }
            else
            {
                tsbEdit.Enabled = tsbDelete.Enabled = false;
            }
        }
        /// <summary>
        /// 保存按钮事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdSave_Click(object sender, EventArgs e)
        {
            // The note is stored back as RTF, the same form the constructor reads.
            question.Note.Content = rtbNote.ReadRtf();
            AppHost.ExamLauncher.DbContext.SaveChanges();
            tsbEdit.Enabled = true;
            rtbNote.ReadOnly = true;
            cmdSave.Enabled = false;
            // Only the label changes, and it is set to plain text as the constructor does; the
            // node's key keeps the text it had when the tree was built.
            questionNode.Text = rtbNote.Text;
        }
        /// <summary>
        /// 查看点评信息。
        /// </summary>
        /// <param name="sender">时间作者对象。</param>
        /// <param name="e">事件数据。</param>
        private void btnAnalyse_Click(object sender, EventArgs e)
        {
            //获取并显示点评信息。
            using (FrmAnalyse frm = new FrmAnalyse(question.Analyse))
            {
                frm.ShowDialog();
            }
        }
        /// <summary>
        /// 当需要编辑笔记时，编辑笔记内容。
        /// </summary>
        /// <param name="sender">事件作者对象。</param>
        /// <param name="e">事件数据。</param>
        private void tsbEdit_Click(object sender, EventArgs e)
        {
            rtbNote.ReadOnly = false;
            tsbEdit.Enabled = false;
        }
        /// <summary>
        /// 当笔记内容改变时改变保存按钮的可用状态。
        /// </summary>
        /// <param name="sender">事件作者对象。</param>
        /// <param name="e">事件数据。</param>
        private void rtbNote_TextChanged(object sender, EventArgs e)
        {
            // Save turns on only while editing, after Edit has disabled tsbEdit and unlocked the
            // box, so loading a note in the click handler leaves Save off.
            cmdSave.Enabled = !tsbEdit.Enabled && !rtbNote.ReadOnly;
        }
        /// <summary>
        /// 删除笔记。
        /// </summary>
        /// <param name="sender">事件作者对象。</param>
        /// <param name="e">事件数据。</param>
        private void tsbDelete_Click(object sender, EventArgs e)
        {
            // The question itself stays in the database; only its note content is cleared, which
            // keeps it out of the list from then on.
            questionNode.Remove();
            question.Note.Content = null;
            AppHost.ExamLauncher.DbContext.SaveChanges();
            // An edit under way ends with the note, so Save cannot write it back.
            rtbNote.ReadOnly = true;
            tsbEdit.Enabled = tsbDelete.Enabled = cmdSave.Enabled = false;
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components owns imageList1, so this also releases the tree's image list.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components;
        private ToolStrip toolStrip1;
        private Panel panelMain;
        private Panel panelTree;
        private TreeView treeView1;
        private Panel panelHeader;
        private Label lblHeader;
        private Label lblChoiceType;
        private Panel panelBottom;
        private Panel panelNote;
        private RichTextBox rtbNote;
        private Panel panelNoteHeader;
        private Label labCreateDate;
        private Label label3;
        private Label lblCreateDateTitle;
        private Label labSubject;
        private Panel panelCaption;
        private RichTextBox rtbCaption;
        private Panel panelCaptionHeader;
        private Label label1;
        private Label label2;
        private Label lblChoiceTypeTitle;
        private Button btnAnalyse;
        private ImageList imageList1;
        private ToolStripButton tsbEdit;
        private ToolStripButton cmdSave;
        private ToolStripButton tsbDelete;
        private Label lblNoteTitle;
        private RichTextBox _rtbHelper;

        /// <summary>
        /// _rtbHelper is created here but kept hidden, because the click handler only uses it to
        /// build caption text.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmMyNote));
            toolStrip1 = new ToolStrip();
            tsbEdit = new ToolStripButton();
            cmdSave = new ToolStripButton();
            tsbDelete = new ToolStripButton();
            panelMain = new Panel();
            panelCaption = new Panel();
            rtbCaption = new RichTextBox();
            panelCaptionHeader = new Panel();
            btnAnalyse = new Button();
            lblChoiceType = new Label();
            label1 = new Label();
            label2 = new Label();
            lblChoiceTypeTitle = new Label();
            panelNote = new Panel();
            rtbNote = new RichTextBox();
            panelNoteHeader = new Panel();
            labCreateDate = new Label();
            label3 = new Label();
            lblNoteTitle = new Label();
            lblCreateDateTitle = new Label();
            panelTree = new Panel();
            treeView1 = new TreeView();
            imageList1 = new ImageList(components);
            panelHeader = new Panel();
            labSubject = new Label();
            lblHeader = new Label();
            panelBottom = new Panel();
            _rtbHelper = new RichTextBox();
            toolStrip1.SuspendLayout();
            panelMain.SuspendLayout();
            panelCaption.SuspendLayout();
            panelCaptionHeader.SuspendLayout();
            panelNote.SuspendLayout();
            panelNoteHeader.SuspendLayout();
            panelTree.SuspendLayout();
            panelHeader.SuspendLayout();
            panelBottom.SuspendLayout();
            SuspendLayout();
            // 
            // toolStrip1
            // 
            toolStrip1.Items.AddRange(new ToolStripItem[] { tsbEdit, cmdSave, tsbDelete });
            toolStrip1.Location = new Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new Size(645, 25);
            toolStrip1.TabIndex = 0;
            toolStrip1.Text = "toolStrip1";
            // 
            // tsbEdit
            // 
            tsbEdit.Enabled = false;
            tsbEdit.Image = (Image)resources.GetObject("tsbEdit.Image");
            tsbEdit.ImageTransparentColor = Color.Magenta;
            tsbEdit.Name = "tsbEdit";
            tsbEdit.Size = new Size(52, 22);
            tsbEdit.Text = "编辑";
            tsbEdit.Click += new EventHandler(tsbEdit_Click);
            // 
            // cmdSave
            // 
            cmdSave.Enabled = false;
            cmdSave.Image = (Image)resources.GetObject("cmdSave.Image");
            cmdSave.ImageTransparentColor = Color.Magenta;
            cmdSave.Name = "cmdSave";
            cmdSave.Size = new Size(52, 22);
            cmdSave.Text = "保存";
            cmdSave.Click += new EventHandler(cmdSave_Click);
            // 
            // tsbDelete
            // 
            tsbDelete.Enabled = false;
            tsbDelete.Image = (Image)resources.GetObject("tsbDelete.Image");
            tsbDelete.ImageTransparentColor = Color.Magenta;
            tsbDelete.Name = "tsbDelete";
            tsbDelete.Size = new Size(52, 22);
            tsbDelete.Text = "删除";
            tsbDelete.Click += new EventHandler(tsbDelete_Click);
            // 
            // panelMain
            // 
            panelMain.Controls.Add(panelCaption);
            panelMain.Controls.Add(panelNote);
            panelMain.Controls.Add(panelTree);
            panelMain.Controls.Add(panelHeader);
            panelMain.Controls.Add(panelBottom);
            panelMain.Dock = DockStyle.Fill;
            panelMain.Location = new Point(0, 25);
            panelMain.Name = "panelMain";
            panelMain.Size = new Size(645, 446);
            panelMain.TabIndex = 1;
            // 
            // panelCaption
            // 
            panelCaption.Controls.Add(rtbCaption);
            panelCaption.Controls.Add(panelCaptionHeader);
            panelCaption.Dock = DockStyle.Fill;
            panelCaption.Location = new Point(223, 171);
            panelCaption.Name = "panelCaption";
            panelCaption.Size = new Size(422, 205);
            panelCaption.TabIndex = 8;
            // 
            // rtbCaption
            // 
            rtbCaption.BorderStyle = BorderStyle.None;
            rtbCaption.Dock = DockStyle.Fill;
            rtbCaption.Location = new Point(0, 24);
            rtbCaption.Name = "rtbCaption";
            rtbCaption.ReadOnly = true;
            rtbCaption.Size = new Size(422, 181);
            rtbCaption.TabIndex = 2;
            rtbCaption.Text = "";
            // 
            // panelCaptionHeader
            // 
            panelCaptionHeader.BackColor = Color.White;
            panelCaptionHeader.Controls.Add(btnAnalyse);
            panelCaptionHeader.Controls.Add(lblChoiceType);
            panelCaptionHeader.Controls.Add(label1);
            panelCaptionHeader.Controls.Add(label2);
            panelCaptionHeader.Controls.Add(lblChoiceTypeTitle);
            panelCaptionHeader.Dock = DockStyle.Top;
            panelCaptionHeader.Location = new Point(0, 0);
            panelCaptionHeader.Name = "panelCaptionHeader";
            panelCaptionHeader.Size = new Size(422, 24);
            panelCaptionHeader.TabIndex = 1;
            // 
            // btnAnalyse
            // 
            btnAnalyse.Enabled = false;
            btnAnalyse.Location = new Point(199, 0);
            btnAnalyse.Name = "btnAnalyse";
            btnAnalyse.Size = new Size(75, 24);
            btnAnalyse.TabIndex = 6;
            btnAnalyse.Text = "点评";
            btnAnalyse.UseVisualStyleBackColor = true;
            btnAnalyse.Click += new EventHandler(btnAnalyse_Click);
            // 
            // lblChoiceType
            // 
            lblChoiceType.AutoSize = true;
            lblChoiceType.Location = new Point(68, 6);
            lblChoiceType.Name = "lblChoiceType";
            lblChoiceType.Size = new Size(0, 12);
            lblChoiceType.TabIndex = 4;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(255, 8);
            label1.Name = "label1";
            label1.Size = new Size(0, 12);
            label1.TabIndex = 5;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(74, 7);
            label2.Name = "label2";
            label2.Size = new Size(0, 12);
            label2.TabIndex = 4;
            // 
            // lblChoiceTypeTitle
            // 
            lblChoiceTypeTitle.AutoSize = true;
            lblChoiceTypeTitle.Location = new Point(3, 7);
            lblChoiceTypeTitle.Name = "lblChoiceTypeTitle";
            lblChoiceTypeTitle.Size = new Size(65, 12);
            lblChoiceTypeTitle.TabIndex = 2;
            lblChoiceTypeTitle.Text = "试题类型：";
            // 
            // panelNote
            // 
            panelNote.Controls.Add(rtbNote);
            panelNote.Controls.Add(panelNoteHeader);
            panelNote.Dock = DockStyle.Top;
            panelNote.Location = new Point(223, 28);
            panelNote.Name = "panelNote";
            panelNote.Size = new Size(422, 143);
            panelNote.TabIndex = 7;
            // 
            // rtbNote
            // 
            rtbNote.BorderStyle = BorderStyle.None;
            rtbNote.Dock = DockStyle.Fill;
            rtbNote.Location = new Point(0, 24);
            rtbNote.Name = "rtbNote";
            rtbNote.ReadOnly = true;
            rtbNote.Size = new Size(422, 119);
            rtbNote.TabIndex = 1;
            rtbNote.Text = "";
            rtbNote.TextChanged += new EventHandler(rtbNote_TextChanged);
            // 
            // panelNoteHeader
            // 
            panelNoteHeader.BackColor = Color.White;
            panelNoteHeader.Controls.Add(labCreateDate);
            panelNoteHeader.Controls.Add(label3);
            panelNoteHeader.Controls.Add(lblNoteTitle);
            panelNoteHeader.Controls.Add(lblCreateDateTitle);
            panelNoteHeader.Dock = DockStyle.Top;
            panelNoteHeader.Location = new Point(0, 0);
            panelNoteHeader.Name = "panelNoteHeader";
            panelNoteHeader.Size = new Size(422, 24);
            panelNoteHeader.TabIndex = 0;
            // 
            // labCreateDate
            // 
            labCreateDate.AutoSize = true;
            labCreateDate.Location = new Point(68, 7);
            labCreateDate.Name = "labCreateDate";
            labCreateDate.Size = new Size(0, 12);
            labCreateDate.TabIndex = 5;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(74, 7);
            label3.Name = "label3";
            label3.Size = new Size(0, 12);
            label3.TabIndex = 4;
            // 
            // lblNoteTitle
            // 
            lblNoteTitle.AutoSize = true;
            lblNoteTitle.Location = new Point(197, 8);
            lblNoteTitle.Name = "lblNoteTitle";
            lblNoteTitle.Size = new Size(65, 12);
            lblNoteTitle.TabIndex = 3;
            lblNoteTitle.Text = "笔记内容：";
            lblNoteTitle.Visible = false;
            // 
            // lblCreateDateTitle
            // 
            lblCreateDateTitle.AutoSize = true;
            lblCreateDateTitle.Location = new Point(3, 7);
            lblCreateDateTitle.Name = "lblCreateDateTitle";
            lblCreateDateTitle.Size = new Size(65, 12);
            lblCreateDateTitle.TabIndex = 2;
            lblCreateDateTitle.Text = "创建日期：";
            // 
            // panelTree
            // 
            panelTree.Controls.Add(treeView1);
            panelTree.Dock = DockStyle.Left;
            panelTree.Location = new Point(0, 28);
            panelTree.Name = "panelTree";
            panelTree.Size = new Size(223, 348);
            panelTree.TabIndex = 6;
            // 
            // treeView1
            // 
            treeView1.Dock = DockStyle.Fill;
            treeView1.ImageIndex = 0;
            treeView1.ImageList = imageList1;
            treeView1.Location = new Point(0, 0);
            treeView1.Name = "treeView1";
            treeView1.SelectedImageIndex = 0;
            treeView1.Size = new Size(223, 348);
            treeView1.TabIndex = 0;
            treeView1.NodeMouseClick += new TreeNodeMouseClickEventHandler(treeView1_NodeMouseClick);
            treeView1.Click += new EventHandler(treeView1_Click);
            // 
            // imageList1
            // 
            imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            imageList1.TransparentColor = Color.Transparent;
            imageList1.Images.SetKeyName(0, "subject.png");
            imageList1.Images.SetKeyName(1, "note.png");
            imageList1.Images.SetKeyName(2, "notes.png");
            // 
            // panelHeader
            // 
            panelHeader.BackColor = Color.FromArgb(90, 131, 215);
            panelHeader.Controls.Add(labSubject);
            panelHeader.Controls.Add(lblHeader);
            panelHeader.Dock = DockStyle.Top;
            panelHeader.Location = new Point(0, 0);
            panelHeader.Name = "panelHeader";
            panelHeader.Size = new Size(645, 28);
            panelHeader.TabIndex = 5;
            // 
            // labSubject
            // 
            labSubject.AutoSize = true;
            labSubject.Location = new Point(8, 9);
            labSubject.Name = "labSubject";
            labSubject.Size = new Size(0, 12);
            labSubject.TabIndex = 5;
            // 
            // lblHeader
            // 
            lblHeader.AutoSize = true;
            lblHeader.Location = new Point(221, 9);
            lblHeader.Name = "lblHeader";
            lblHeader.Size = new Size(41, 12);
            lblHeader.TabIndex = 1;
            lblHeader.Text = "笔记本";
            // 
            // panelBottom
            // 
            panelBottom.BackgroundImage = (Image)resources.GetObject("panelBottom.BackgroundImage");
            panelBottom.Controls.Add(_rtbHelper);
            panelBottom.Dock = DockStyle.Bottom;
            panelBottom.Location = new Point(0, 376);
            panelBottom.Name = "panelBottom";
            panelBottom.Size = new Size(645, 70);
            panelBottom.TabIndex = 0;
            // 
            // _rtbHelper
            // 
            _rtbHelper.Location = new Point(261, 27);
            _rtbHelper.Name = "_rtbHelper";
            _rtbHelper.Size = new Size(100, 31);
            _rtbHelper.TabIndex = 0;
            _rtbHelper.Text = "";
            _rtbHelper.Visible = false;
            // 
            // FrmMyNote
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(645, 471);
            Controls.Add(panelMain);
            Controls.Add(toolStrip1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "FrmMyNote";
            Text = "个人笔记";
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            panelMain.ResumeLayout(false);
            panelCaption.ResumeLayout(false);
            panelCaptionHeader.ResumeLayout(false);
            panelCaptionHeader.PerformLayout();
            panelNote.ResumeLayout(false);
            panelNoteHeader.ResumeLayout(false);
            panelNoteHeader.PerformLayout();
            panelTree.ResumeLayout(false);
            panelHeader.ResumeLayout(false);
            panelHeader.PerformLayout();
            panelBottom.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
