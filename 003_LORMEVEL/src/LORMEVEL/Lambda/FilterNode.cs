/*
 * A node in a binary filter tree. Leaves hold a search term and inner nodes hold the operator text
 * that joins their Left and Right subtrees.
 */
using System.Collections.Generic;

namespace LORMEVEL.Lambda
{
    /// <summary>
    /// 문자열 필터 노드입니다.
    /// </summary>
    public class FilterNode
    {
        public static readonly FilterNode Empty = new FilterNode();

        private string text;
        public string Text { get { return text; } set { text = value; } }

        private FilterNode left;
        public FilterNode Left { get { return left; } set { left = value; } }

        private FilterNode right;
        public FilterNode Right { get { return right; } set { right = value; } }

        /// <summary>
        /// 문자열 내용이 비어 있는지 여부를 나타내는 값을 가져옵니다.
        /// </summary>
        public bool IsEmpty
        {
            get { return string.IsNullOrEmpty(Text); }
        }

        public override string ToString()
        {
            return Text;
        }

        /// <summary>
        /// Returns the terms in postorder, left subtree then right subtree then this node, and
        /// skips blank text. For "a &amp; b" the result is a, b, &amp;.
        /// </summary>
        public List<string> GetTraversePostorderTokens()
        {
            List<string> tokens = new List<string>();
            if (Left != null)
            {
                tokens.AddRange(Left.GetTraversePostorderTokens());
            }
            if (Right != null)
            {
                tokens.AddRange(Right.GetTraversePostorderTokens());
            }
            if (!string.IsNullOrEmpty(Text) && !string.IsNullOrEmpty(Text.Trim()))
            {
                tokens.Add(Text);
            }
            return tokens;
        }
    }
}
