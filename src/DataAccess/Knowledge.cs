using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Linq;
using Wellazo.Collections.Trees;
using Wellazo.Exams.DataAccess.Contexts;

namespace Wellazo.Exams.DataAccess
{
    /// <summary>
    /// A knowledge point. ExcisedCount and ErrorCount count this point's own practised and wrong
    /// questions; the Total figures add up the whole subtree.
    /// </summary>
    public class Knowledge
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string SourceCode { get; set; }
        public int ExcisedCount { get; set; }
        public int ErrorCount { get; set; }
        public virtual Knowledge Parent { get; set; }
        public virtual ICollection<Knowledge> Children { get; set; }
        public virtual ICollection<Question> Questions { get; set; }

        /// <summary>
        /// The choice questions of this point and every point under it.
        /// </summary>
        [NotMapped]
        public int TotalCount
        {
            get { return Subtree().Sum(k => k.Questions.Count(q => !q.QuestionType.IsOperationType)); }
        }

        [NotMapped]
        public int TotalExcisedCount
        {
            get { return Subtree().Sum(k => k.ExcisedCount); }
        }

        [NotMapped]
        public int TotalErrorCount
        {
            get { return Subtree().Sum(k => k.ErrorCount); }
        }

        private IEnumerable<Knowledge> Subtree()
        {
            yield return this;
            foreach (var child in Children)
            {
                foreach (var k in child.Subtree())
                {
                    yield return k;
                }
            }
        }

        /// <summary>
        /// One tree per subject of the paper, rooted at the subject's root point, children in
        /// SourceCode order.
        /// </summary>
        public static IDictionary<Subject, ITree<TreeNode<Knowledge>>> KnowledgeTree(ExamDbContext context, PaperSolution paper)
        {
            // Loads every point with its children and questions at once, so the totals read later
            // need no further queries.
            context.Set<Knowledge>().Include(k => k.Children).Include(k => k.Questions.Select(q => q.QuestionType)).Load();
            var trees = new Dictionary<Subject, ITree<TreeNode<Knowledge>>>();
            foreach (var subject in paper.SolutionQuestiontypes.Select(t => t.Subject).Where(s => s != null && s.Root != null).Distinct().OrderBy(s => s.Order))
            {
                trees.Add(subject, new Tree<TreeNode<Knowledge>>(Grow(subject.Root, null)));
            }
            return trees;
        }

        private static TreeNode<Knowledge> Grow(Knowledge knowledge, TreeNode<Knowledge> parent)
        {
            var node = new TreeNode<Knowledge>(knowledge, parent);
            foreach (var child in knowledge.Children.OrderBy(k => k.SourceCode))
            {
                Grow(child, node);
            }
            return node;
        }
    }
}
