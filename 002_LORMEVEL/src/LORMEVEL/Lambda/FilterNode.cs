/*
 * Holds one node of a binary filter tree. A leaf keeps a search keyword in Text. An inner node
 * keeps an operator word in Text, with its two operand subtrees in Left and Right.
 * GetTraversePostorderTokens flattens the tree into postfix order (left subtree, right subtree,
 * then the node itself), which is the token order LambdaQuery.Where folds into a predicate.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Arch;

namespace LORMEVEL.Lambda
{
    /// <summary>
    /// Lambda表达式栏查询树节点
    /// </summary>
    public class FilterNode
    {
        /// <summary>
        /// 文本
        /// </summary>
        string text = null;
        /// <summary>
        /// 文本
        /// </summary>
        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        /// <summary>
        /// 左枝干
        /// </summary>
        FilterNode left = null;
        /// <summary>
        /// 左枝干
        /// </summary>
        public FilterNode Left
        {
            get { return left; }
            set { left = value; }
        }

        /// <summary>
        /// 右枝干
        /// </summary>
        FilterNode right = null;
        /// <summary>
        /// 右枝干
        /// </summary>
        public FilterNode Right
        {
            get { return right; }
            set { right = value; }
        }

        /// <summary>
        /// 判断是否为空
        /// </summary>
        public bool IsEmpty
        {
            // Only null or empty text counts as empty. A whitespace-only Text is not empty here,
            // though the traversal below still leaves it out.
            get { return string.IsNullOrEmpty(this.Text); }
        }

        /// <summary>
        /// 用于当前对象的值的显示
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return this.Text;
        }

        /// <summary>
        /// 访问左右节点的后序调用标识
        /// </summary>
        /// <returns></returns>
        public List<string> GetTraversePostorderTokens()
        {
            // The list is built bottom-up. For the tree of "a and b or c", with "or" at the root
            // and "a and b" on its left, the result is a, b, and, c, or. A node with no children
            // and no text yields an empty list.
            List<string> keywords = new List<string>();
            if (this.Left != null)
            {
                keywords.AddRange(this.Left.GetTraversePostorderTokens());
            }
            if (this.Right != null)
            {
                keywords.AddRange(this.Right.GetTraversePostorderTokens());
            }
            if (!string.IsNullOrEmpty(this.Text)
                && !string.IsNullOrEmpty(this.Text.Trim()))
            {
                keywords.Add(this.Text);
            }
            return keywords;
        }

        /// <summary>
        /// 空值
        /// </summary>
        public static readonly FilterNode Empty = new FilterNode();
    }
}
