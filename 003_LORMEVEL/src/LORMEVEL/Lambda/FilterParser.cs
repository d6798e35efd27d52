using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Arch;

namespace LORMEVEL.Lambda
{
    /// <summary>
    /// 문자열 필터 구문 분석자입니다.
    /// </summary>
    public class FilterParser
    {
        /// <summary>
        /// Builds a binary tree: each operator becomes a node, and text without an operator becomes
        /// a leaf.
        /// </summary>
        public static FilterNode Parse(string filter_text)
        {
            // 공백은 AND 처리.
            if (string.IsNullOrEmpty(filter_text))
            {
                return FilterNode.Empty;
            }

            FilterNode node = new FilterNode();
            // Splits on spaces but keeps text inside single quotes together, so a quoted phrase
            // stays one term. The quotes stay until the leaf, so a branch does not split it again.
            var datas = Helper.SplitEscape(filter_text, ' ', '\'', true, StringSplitOptions.RemoveEmptyEntries).ToList();
            var withSpaceQuery = new List<string>();
            for (int i = 0; i < datas.Count; i++)
            {
                withSpaceQuery.Add(datas[i]);
                if (i + 1 < datas.Count)
                {
                    // Two neighbouring plain terms get an implicit " n " operator inserted between
                    // them, so a space acts as AND.
                    if (i + 1 < datas.Count && (!IsSupportExpression(datas[i]) && !IsSupportExpression(datas[i + 1])))
                    {
                        withSpaceQuery.Add(" n ");
                    }
                }
            }
            string parsedText = RemoveOuterBrackets(string.Join(" ", withSpaceQuery));
            // The split point is chosen after the outer brackets are removed, so "(a b)" is split
            // on its inner operator.
            int operatorPos = GetOperatorPosition(parsedText, out int tokenSize);
            if (operatorPos < 0)
            {
                node.Text = parsedText.Replace("'", string.Empty);
                return node;
            }

            node.Left = Parse(RemoveOuterBrackets(parsedText.Substring(0, operatorPos)));
            node.Right = Parse(RemoveOuterBrackets(parsedText.Substring(operatorPos + tokenSize)));
            node.Text = parsedText.Substring(operatorPos, tokenSize);
            return node;
        }

        /// <summary>
        /// 이스케이프 문자로 감싸지 않은 위치의 단어를 대체 문자열로 바꿉니다.
        /// </summary>
        /// <param name="source">원본 문자열</param>
        /// <param name="word">찾을 단어 또는 글자</param>
        /// <param name="replacement">바꿀 문자열</param>
        /// <param name="escape">이스케이프 문자</param>
        /// <returns>단어가 바뀐 문자열</returns>
        private static string Parse(string source, string word, string replacement, char escape)
        {
            StringBuilder sb = new StringBuilder();
            bool inQuotation = false;
            for (int i = 0; i < source.Length; i++)
            {
                if (!inQuotation && source.Length - i > word.Length && source.Substring(i, word.Length) == word)
                {
                    sb.Append(replacement);
                }
                else if (source[i] == escape)
                {
                    inQuotation = !inQuotation;
                    sb.Append(source[i]);
                }
                else
                {
                    sb.Append(source[i]);
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// 문자열 맨 앞과 맨 뒤가 괄호로 시작하고 끝나는지 검사하여 괄호를 삭제해줍니다.
        /// </summary>
        /// <param name="text">괄호를 제거하여 반환할 문자열</param>
        /// <returns>괄호가 제거된 문자열</returns>
        private static string RemoveOuterBrackets(string text)
        {
            if (!text.StartsWith("(") || !text.EndsWith(")"))
            {
                return text;
            }

            // 바깥쪽에 괄호는 있지만 괄호 짝이 열림으로 끝난 경우.
            int errorLevel = 1;
            // If the count reaches zero before the last character, the first '(' closes early, as
            // in "(a)(b)", so the text is returned unchanged.
            for (int i = 1; i < text.Length - 1; i++)
            {
                if (text[i] == '(')
                {
                    errorLevel++;
                }
                else if (text[i] == ')')
                {
                    errorLevel--;
                }

                if (errorLevel == 0)
                {
                    return text;
                }
            }

            // A leftover count other than 1 means the brackets inside are unbalanced.
            if(errorLevel != 1)
            {
                throw new Exception(string.Format("잘못된 검색어입니다. 괄호쌍이 맞지 않습니다. : {0}", text));
            }

            text = text.Substring(1, text.Length - 2);
            // Repeats for nested wrappers, so "((a))" becomes "a".
            if (text.StartsWith("("))
            {
                return RemoveOuterBrackets(text);
            }

            return text;
        }

        /// <summary>
        /// 연산자의 최우선 위치를 찾아 반환합니다.
        /// </summary>
        /// <param name="text">문자열</param>
        /// <param name="tokenSize">찾은 연산자의 길이를 반환합니다.</param>
        /// <returns>연산자의 문자열 위치 반환</returns>
        private static int GetOperatorPosition(string text, out int tokenSize)
        {
            tokenSize = 1;
            if (string.IsNullOrEmpty(text))
            {
                return -1;
            }

            int result = -1;
            int errorLevel = 0;
            int priority = 0;
            // All operators share priority 2 and the comparison is <=, so the last top-level
            // operator wins; the split is therefore left-associative: "a n b n c" becomes (a n b)
            // n c.
            int bestPriority = 4;
            int bestPriorityTokenLength = 1;
            for (int i = 0; i < text.Length; i++)
            {
                bool continueFlag = false;
                // Operators are matched with their spaces; a "!" directly before a word is not an
                // operator and stays in the keyword as negation.
                if (text.Length - i >= 3)
                {
                    string threeToken = text.Substring(i, 3);
                    if(threeToken == " n ")
                    {
                        priority = 2;
                        continueFlag = true;
                        bestPriorityTokenLength = 3;
                    }
                }

                if (text.Length - i >= 2)
                {
                    string twoToken = text.Substring(i, 2);
                    if (twoToken == "! " || twoToken == "^ " || twoToken == "& ")
                    {
                        priority = 2;
                        continueFlag = true;
                        bestPriorityTokenLength = 2;
                    }
                }

                if (!continueFlag)
                {
                    bestPriorityTokenLength = 1;
                    switch (text[i])
                    {
                        case '(':
                            errorLevel++;
                            continue;
                        case ')':
                            errorLevel--;
                            continue;
                        default:
                            continue;
                    }
                }

                if (errorLevel == 0 && priority <= bestPriority)
                {
                    bestPriority = priority;

                    result = i;
                    tokenSize = bestPriorityTokenLength;
                }

                if (continueFlag)
                {
                    // Skips ahead so the operator's second character is not checked again.
                    i++;
                }
            }

            return result;
        }

        public static bool IsSupportExpression(string text)
        {
            bool result = false;

            // 괄호는 하위식에서 걸러내므로 여기서는 신경쓰지 않아도 ㅇㅋ
            string textLowered = text.Trim().ToLower();
            // Operator tokens count with or without their surrounding spaces.
            if (textLowered == "&" || textLowered == "n" || textLowered == "!" || textLowered == "^")
            {
                result = true;
            }

            return result;
        }
    }
}
