/*
 * A WinForms control that shows knowledge-point trees, grouped by subject, as TreeViewItem entries
 * stacked in a scrolling panel. ShowTree rebuilds the panel's entries for a question type. When
 * the control loads, it resets the scroll position the first time and refreshes the question
 * counts of each entry. UpdateQuestionCount refreshes counts upward through a node's ancestors and
 * downward through its descendants, finding each entry through knowledgesMapping.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Wellazo.Exams.DataAccess;


namespace Wellazo.Exams.Dratetra.UserControls
{
    public partial class KnowledgeTree : UserControl
    {
        #region 字段
        // 排序是否已经执行完成
        private bool isSorted = false;
        /// <summary>
        /// Maps tree nodes to the entries that display them; UpdateQuestionCount stops climbing at
        /// the first ancestor that has no key here.
        /// </summary>
        private IDictionary<Wellazo.Collections.Trees.TreeNode<Knowledge>, TreeViewItem> knowledgesMapping = new Dictionary<Wellazo.Collections.Trees.TreeNode<Knowledge>, TreeViewItem>();

        private IList<TreeViewItem> treeViewItems=new List<TreeViewItem>();
        #endregion

        #region 属性
        /// <summary>
        /// 当前显示的知识点树对应哪个题库类别
        /// </summary>
        public QuestionType QuestionType { get; set; }
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造知识点树视图实例
        /// </summary>
        public KnowledgeTree()
        {
            InitializeComponent();
        }
        #endregion

        #region 方法
        /// <summary>
        /// 显示其特征值知识点树
        /// </summary>
        public void ShowTree(IDictionary<Subject, Collections.Trees.ITree<Collections.Trees.TreeNode<Knowledge>>> tree, QuestionType questionType)
        {
            this.QuestionType = questionType;
            // Layout stays suspended while entries are removed and added, and it is resumed on
            // every path, including the early return for a null or empty dictionary.
            knowledgesContainer.SuspendLayout();
            treeViewItems.Clear();
            // The entries of an earlier call are released, so the tree is shown once.
            foreach (var item in knowledgesContainer.Controls.OfType<TreeViewItem>().ToList())
            {
                item.Dispose();
            }
            if (tree == null || tree.Count == 0)
            {
                knowledgesContainer.ResumeLayout(true);
                return;
            }
            // 种类
            if (tree.Count > 1)
            {
                // With several subjects, each subject's root becomes one entry, added in
                // descending subject Order.
                foreach (var item in tree.ToArray().OrderByDescending(o => o.Key.Order))
                {

                    knowledgesContainer.Controls.Add(new TreeViewItem(item.Value.Root, item.Key, false, false) { Dock = DockStyle.Top });
                }
            }
            else
            {
                // With a single subject, its root is skipped and each of its children becomes an
                // entry, added in descending SourceCode; only this path passes true as the third
                // argument.
                var subjectTree = tree.First();
                foreach (var item in subjectTree.Value.Root.Children.OrderByDescending(o => o.Value.SourceCode))
                {
                    knowledgesContainer.Controls.Add(new TreeViewItem(item,tree.First().Key, true, false) { Dock = DockStyle.Top });
                }
            }
            knowledgesContainer.ResumeLayout(true);
        }


        /// <summary>
        /// 更新指定目录树项的试题数量和所有父目录树项的试题数量
        /// </summary>
        private void UpdateQuestionCount(TreeViewItem treeViewItem)
        {
            // Starts at the parent, so the item's own node is refreshed by the loop further down;
            // a node without a mapping, such as a subject root, ends the climb.
            Wellazo.Collections.Trees.TreeNode<Knowledge> currentKnowledge = treeViewItem.Node.Parent;
            while (currentKnowledge != null && knowledgesMapping.ContainsKey(currentKnowledge))//这个判断是防止科目树节点被参与计算。
            {
                knowledgesMapping[currentKnowledge].UpdateQuestionCount();
                currentKnowledge = currentKnowledge.Parent;
            }
            // The item's node and every descendant must have a key in knowledgesMapping, because
            // the indexer is used without a check.
            foreach (var item in new Collections.Trees.Tree<Collections.Trees.TreeNode<Knowledge>>(treeViewItem.Node).DepthFirstTraversal())
            {
                knowledgesMapping[item].UpdateQuestionCount();
            }
        }
        #endregion

        #region 事件处理
        private void KnowledgeTree_Load(object sender, EventArgs e)
        {
            // isSorted makes the scroll reset run only on the first Load.
            if (treeViewItems != null && !isSorted)
            {
                isSorted = true;
                if (knowledgesContainer.Controls.Count > 0)
                {
                    knowledgesContainer.AutoScrollPosition = new Point(0, 0);
                }
            }
            // Controls that are not TreeViewItem, such as the spacer label, are skipped; each
            // entry refreshes its own count before its sub-entries' counts.
            foreach (var control in knowledgesContainer.Controls)
            {
                var item = control as TreeViewItem;
                if (item != null)
                {
                    item.UpdateQuestionCount();
                    item.UpdateSubItemQustionCount(item);
                }
            }
            knowledgesContainer.Select();
        }

        private void KnowledgeContainer_Enter(object sender, EventArgs e)
        {
        }

        private void KnowledgeContainer_Leave(object sender, EventArgs e)
        {
        }
        #endregion
    }
}
