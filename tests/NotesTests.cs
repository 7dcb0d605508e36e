/*
 * Checks the note windows: FrmMyNote's tree of notes with viewing, editing and deleting, and
 * NoteFrm's handling of a note's date and edit count. The first test calls the form's handlers
 * through Ui.Call. It then reloads the questions after Ui.Run, so it checks what was saved and not
 * only what the tree shows.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Wellazo.Exams.DataAccess;
using Wellazo.Exams.Dratetra;
using Xunit;

namespace Tests
{
    [Trait("Needs", "Database")]
    public class NotesTests
    {
        [Fact]
        public void MyNotesShowsEditsAndDeletesTheNotes()
        {
            using (var bank = new Bank())
            {
                // There are three questions, two of them with notes; the third has none and must
                // not appear in the tree.
                var choice = bank.ChoiceQuestion(bank.History, 2, 1);
                var operation = bank.OperationQuestion(2);
                bank.ChoiceQuestion(bank.History, 1, 3);
                choice.Note = new Note { Content = "{\\rtf1 first note}", CreateDate = new DateTime(2026, 3, 1), Times = 3 };
                operation.Note = new Note { Content = "{\\rtf1 second}", CreateDate = new DateTime(2026, 3, 2), Times = 1 };
                bank.Context.SaveChanges();
                Ui.Run(() =>
                {
                    var form = new FrmMyNote();
                    form.Show();
                    var tree = Ui.Field<TreeView>(form, "treeView1");
                    var root = tree.Nodes.Cast<TreeNode>().Single();
                    Assert.Equal("我的笔记", root.Text);
                    // Notes sit under one node per group, here Excel and 计算机基础知识, and each leaf
                    // shows its note's plain text. The list is sorted, so the order of the groups
                    // does not matter.
                    Assert.Equal(new[] { "Excel: second", "计算机基础知识: first note" },
                        root.Nodes.Cast<TreeNode>().SelectMany(s => s.Nodes.Cast<TreeNode>().Select(n => s.Text + ": " + n.Text.Trim())).OrderBy(t => t));
                    // Each leaf's Tag holds its question, which is how the choice question's node
                    // is found.
                    var node = root.Nodes.Cast<TreeNode>().SelectMany(s => s.Nodes.Cast<TreeNode>()).Single(n => n.Tag == choice);
                    tree.SelectedNode = node;
                    // Setting SelectedNode does not run the mouse-click handler, so the handler is
                    // called directly to show the note.
                    Ui.Call(form, "treeView1_NodeMouseClick", tree, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0));
                    Assert.Equal("first note", Ui.Field<RichTextBox>(form, "rtbNote").Text.Trim());
                    Assert.Equal(new[] { "单项选择题", "2026-03-01" }, new[] { Ui.Field<Label>(form, "lblChoiceType").Text, Ui.Field<Label>(form, "labCreateDate").Text });
                    var caption = Ui.Field<RichTextBox>(form, "rtbCaption").Text;
                    Assert.Contains("question 1", caption);
                    Assert.Contains("B．option 2", caption);
                    string analysis = null;
                    Ui.When<FrmAnalyse>(a => { analysis = Ui.Field<RichTextBox>(a, "rtbAnalyse").Text; a.Close(); });
                    Ui.Field<Button>(form, "btnAnalyse").PerformClick();
                    Assert.Equal("because", analysis.Trim());

                    Ui.Field<ToolStripButton>(form, "tsbEdit").PerformClick();
                    Ui.Field<RichTextBox>(form, "rtbNote").Text = "改过的笔记";
                    Ui.Field<ToolStripButton>(form, "cmdSave").PerformClick();
                    Assert.Equal("改过的笔记", node.Text.Trim());
                    // The saved Content is RTF; loading it into a RichTextBox checks that the
                    // edited text was stored.
                    var reread = new RichTextBox { Rtf = choice.Note.Content };
                    Assert.Equal("改过的笔记", reread.Text.Trim());

                    // A right-click shows the other note but leaves the choice note's node selected:
                    // Delete removes the note shown, and the edit under way cannot be saved after it.
                    var other = root.Nodes.Cast<TreeNode>().SelectMany(s => s.Nodes.Cast<TreeNode>()).Single(n => n.Tag == operation);
                    Ui.Call(form, "treeView1_NodeMouseClick", tree, new TreeNodeMouseClickEventArgs(other, MouseButtons.Right, 1, 0, 0));
                    Ui.Field<ToolStripButton>(form, "tsbEdit").PerformClick();
                    Ui.Field<RichTextBox>(form, "rtbNote").Text = "不要了";
                    Ui.Field<ToolStripButton>(form, "tsbDelete").PerformClick();
                    // A node's TreeView becomes null once it is removed from its tree.
                    Assert.Null(other.TreeView);
                    Assert.NotNull(node.TreeView);
                    Assert.False(Ui.Field<ToolStripButton>(form, "cmdSave").Enabled);

                    Ui.Call(form, "treeView1_NodeMouseClick", tree, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0));
                    Ui.Field<ToolStripButton>(form, "tsbDelete").PerformClick();
                    Assert.Null(node.TreeView);
                });
                // Reload reads the rows back, so these checks see what was saved. Deleting clears
                // Content but keeps both questions, so three questions remain.
                bank.Context.Entry(choice).Reload();
                bank.Context.Entry(operation).Reload();
                Assert.Null(choice.Note.Content);
                Assert.Null(operation.Note.Content);
                Assert.Equal(3, bank.Context.Questions.Count());
            }
        }

        [Fact]
        public void ANoteGetsItsDateOnTheFirstEditAndCountsEdits()
        {
            var fresh = new Note();
            var kept = new Note { Content = "{\\rtf1 old}", CreateDate = new DateTime(2026, 1, 1) };
            Ui.Run(() =>
            {
                var form = new NoteFrm(fresh);
                // The date is set when the window is built, before it is shown.
                Assert.True(fresh.CreateDate > DateTime.Now.AddMinutes(-1));
                form.Show();
                var box = Ui.Field<RichTextBox>(form, "richTextBox");
                box.Text = "a";
                // Each text change counts as one edit, so two changes give Times 2.
                box.Text = "ab";
                Assert.True(form.IsModified);
                Assert.Equal(2, fresh.Times);
                Assert.Contains("ab", fresh.Content);
                new NoteFrm(kept).Show();
                // A note that already has a date keeps it.
                Assert.Equal(new DateTime(2026, 1, 1), kept.CreateDate);
            });
        }
    }
}
