/*
 * Turns a free-text filter into a FilterNode tree. Parse splits the text on spaces, keeping quoted
 * runs whole, and puts an implicit "and" between neighbouring keywords. It strips enclosing
 * brackets with KeyStrip, then asks FindSupport for the last "and" or "or" outside brackets and
 * quotes. The text on each side is parsed recursively and the operator becomes the node's Text.
 * With no such operator the text, with quotes removed, becomes a leaf, and since both operators
 * rank equally a chain groups from the left.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Arch;

namespace LORMEVEL.Lambda
{
    /// <summary>
    /// Lambda表达式栏解析器
    /// </summary>
    public class FilterParser
    {
        /// <summary>
        /// 解析过滤文本
        /// </summary>
        /// <param name="filter_text"></param>
        /// <returns></returns>
        public static FilterNode Parse(string filter_text)
        {
            if (string.IsNullOrEmpty(filter_text))
            {
                // The same static instance comes back for every null or empty input.
                return FilterNode.Empty;
            }
            FilterNode node = new FilterNode();
            // Splits on spaces while keeping quoted runs together, so 'a b' stays one item. The
            // quotes stay until the leaf, so a branch does not split the phrase again.
            List<string> text_items = Helper.SplitEscape(filter_text, ' ', '\'', true, StringSplitOptions.RemoveEmptyEntries).ToList();
            List<string> formated_items = new List<string>();
            // Example: "red blue or green" splits to red, blue, or, green. An "and" goes only
            // between red and blue, because every other pair has an operator on one side, giving
            // "red and blue or green".
            for (int i = 0; i < text_items.Count; i++)
            {
                formated_items.Add(text_items[i]);
                if ((i + 1) < text_items.Count)
                {
                    if (!((i + 1) < text_items.Count && (IsSupportExpression(text_items[i]) || IsSupportExpression(text_items[i + 1]))))
                    {
                        formated_items.Add("and");
                    }
                }
            }
            string keyword = KeyStrip(string.Join(" ", formated_items));
            int n;
            int m = FindSupport(keyword, out n);
            if (m < 0)
            {
                node.Text = keyword.Replace("'", string.Empty);
                return node;
            }
            else
            {
                // Both sides keep the spaces around the operator, so " (b or c)" does not start
                // with a bracket. The recursive Parse re-splits on spaces, which drops them,
                // before KeyStrip sees "(b or c)".
                node.Left = Parse(KeyStrip(keyword.Substring(0, m)));
                node.Right = Parse(KeyStrip(keyword.Substring(m + n)));
                node.Text = keyword.Substring(m, n);
            }
            return node;
        }

        /// <summary>
        /// 替换非转义字符
        /// </summary>
        /// <param name="text"></param>
        /// <param name="find"></param>
        /// <param name="replace"></param>
        /// <param name="tag"></param>
        /// <returns></returns>
        static string KeyReplace(string text, string find, string replace, char tag)
        {
            StringBuilder sb = new StringBuilder();
            bool enable_replace = false;
            for (int i = 0; i < text.Length; i++)
            {
                if (!enable_replace && (text.Length - i) > find.Length && text.Substring(i, find.Length) == find)
                {
                    sb.Append(replace);
                }
                else if (text[i] == tag)
                {
                    enable_replace = !enable_replace;
                    sb.Append(text[i]);
                }
                else
                {
                    sb.Append(text[i]);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// 去除括号
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        static string KeyStrip(string text)
        {
            // Brackets come off only when the first one is closed by the last character. "(a) or
            // (b)" starts and ends with brackets, but the counter reaches zero at index 2, so it
            // is returned unchanged.
            if (!text.StartsWith("(") || !text.EndsWith(")"))
            {
                return text;
            }
            // check starts at 1 for the opening bracket, and the scan stops before the final
            // character, so a well-matched outer pair leaves it at 1.
            int check = 1;
            for (int i = 1; i < text.Length - 1; i++)
            {
                if (text[i] == '(')
                {
                    check++;
                }
                else if (text[i] == ')')
                {
                    check--;
                }
                if (check == 0)
                {
                    return text;
                }
            }
            // Any other count means the inner brackets do not balance. For example, "((a)" ends
            // the scan at 2 and is rejected with an exception.
            if (check != 1)
            {
                throw new Exception(string.Format("[{0}] 文本没有正确的控制字符", text));
            }
            text = text.Substring(1, text.Length - 2);
            // Nested outer pairs such as "((a or b))" are peeled one layer per call.
            if (text.StartsWith("("))
            {
                return KeyStrip(text);
            }
            return text;
        }

        /// <summary>
        /// 查找运算符位置
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        static int FindSupport(string text, out int support_len)
        {
            // support_len stays 1 when no operator is found, so the -1 result must be tested
            // before the length is used.
            support_len = 1;
            if (string.IsNullOrEmpty(text))
            {
                return -1;
            }
            int real_position = -1;
            int check = 0;
            // Both operators set state to 2, which never exceeds level_flag once that drops to 2.
            // Every later top-level operator therefore replaces the earlier one, and the last one
            // wins: "a or b and c" splits at "and", giving (a or b) and c.
            int state = 0, level_flag = 4, strlen = 1;
            bool quoted = false;
            for (int i = 0; i < text.Length; i++)
            {
                bool is_process = false;
                // A quote flips the quoted flag, so operator words inside 'single quotes' are not
                // matched.
                if (text[i] == '\'')
                {
                    quoted = !quoted;
                }
                if (!quoted && (text.Length - i) >= 3)
                {
                    // "and" is matched in any casing, only as a whole word outside quoted runs.
                    string key = text.Substring(i, 3);
                    if (string.Equals(key, "and", StringComparison.OrdinalIgnoreCase) && IsWordAt(text, i, 3))
                    {
                        state = 2;
                        is_process = true;
                        strlen = 3;
                    }
                }
                if (!quoted && (text.Length - i) >= 2)
                {
                    string key = text.Substring(i, 2);
                    if (string.Equals(key, "or", StringComparison.OrdinalIgnoreCase) && IsWordAt(text, i, 2))
                    {
                        state = 2;
                        is_process = true;
                        strlen = 2;
                    }
                }
                if (!is_process)
                {
                    strlen = 1;
                    switch (text[i])
                    {
                        case '(':
                            check++;
                            continue;
                        case ')':
                            check--;
                            continue;
                        default:
                            continue;
                    }
                }
                else
                {
                    // Only operators at bracket depth 0 count, so "(a or b) and c" splits at
                    // "and".
                    if (check == 0 && state <= level_flag)
                    {
                        level_flag = state;
                        real_position = i;
                        support_len = strlen;
                    }
                    if (is_process)
                    {
                        i++;
                    }
                }
            }
            return real_position;
        }

        private static bool IsWordAt(string text, int i, int len)
        {
            // A match counts as a word only when each side is the text edge, a space or a bracket,
            // so "band" and "order" never split.
            bool start = i == 0 || text[i - 1] == ' ' || text[i - 1] == '(' || text[i - 1] == ')';
            int e = i + len;
            bool end = e == text.Length || text[e] == ' ' || text[e] == '(' || text[e] == ')';
            return start && end;
        }

        /// <summary>
        /// 判断是否是支持类型
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static bool IsSupportExpression(string text)
        {
            bool flag = false;
            // Only an exact "and" or "or" in any casing counts. Parse uses this to place implicit
            // "and"s, and LambdaQuery uses it to tell operators from keywords.
            string id = text.ToLower();
            if (id == "or" || id == "and" || id == "AND" || id == "OR")
            {
                flag = true;
            }
            return flag;
        }
    }
}
