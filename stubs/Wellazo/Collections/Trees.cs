// Stand-in for the maker's Wellazo.Collections.Trees library (not available here): a tree of
// nodes that each hold a value, a parent and their children, walked depth first.
using System.Collections.Generic;

namespace Wellazo.Collections.Trees
{
    public interface ITreeNode<TNode>
    {
        IEnumerable<TNode> Children { get; }
    }

    public interface ITree<TNode>
    {
        TNode Root { get; }
    }

    public class TreeNode<T> : ITreeNode<TreeNode<T>>
    {
        private readonly List<TreeNode<T>> children = new List<TreeNode<T>>();

        public TreeNode(T value, TreeNode<T> parent = null)
        {
            Value = value;
            Parent = parent;
            if (parent != null)
            {
                parent.children.Add(this);
            }
        }

        public T Value { get; private set; }

        public TreeNode<T> Parent { get; private set; }

        public IEnumerable<TreeNode<T>> Children
        {
            get { return children; }
        }
    }

    public class Tree<TNode> : ITree<TNode> where TNode : ITreeNode<TNode>
    {
        public Tree(TNode root)
        {
            Root = root;
        }

        public TNode Root { get; private set; }

        /// <summary>
        /// The root first, then each child's subtree in order.
        /// </summary>
        public IEnumerable<TNode> DepthFirstTraversal()
        {
            var stack = new Stack<TNode>();
            stack.Push(Root);
            while (stack.Count > 0)
            {
                var node = stack.Pop();
                yield return node;
                var children = new List<TNode>(node.Children);
                for (int i = children.Count - 1; i >= 0; i--)
                {
                    stack.Push(children[i]);
                }
            }
        }
    }
}
