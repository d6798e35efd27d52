/*
 * Supplies the four string tests a filter keyword can apply to a field: contains or equals, each
 * case-sensitive or not. It also builds Expression calls to them through reflection so LambdaQuery
 * can place them inside a lambda. Each test turns a null text or keyword into an empty string. A
 * keyword that starts with "!" and is at least two characters long inverts the test on the rest of
 * the keyword.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Linq.Expressions;

namespace LORMEVEL.Lambda
{
    /// <summary>
    /// Lambda经典用法表达式过滤器
    /// </summary>
    public class LambdaFilter
    {
        /// <summary>
        /// 包含，支持!符号取反
        /// </summary>
        /// <param name="text"></param>
        /// <param name="keyword"></param>
        /// <returns></returns>
        public static bool Contains(string text, string keyword)
        {
            // Because null becomes empty, an empty keyword matches any text, null included. A bare
            // "!" is not longer than 1, so it is searched for literally. Example:
            // Contains("apple", "!pp") is false and Contains("apple", "!x") is true.
            if (text == null) { text = string.Empty; }
            if (keyword == null) { keyword = string.Empty; }
            if (keyword.StartsWith("!") && keyword.Length > 1)
            {
                return !text.Contains(keyword.Substring(1));
            }
            return text.Contains(keyword);
        }
        /// <summary>
        /// 包含，忽略大小写，支持!符号取反
        /// </summary>
        /// <param name="text"></param>
        /// <param name="keyword"></param>
        /// <returns></returns>
        public static bool ContainsIgnoreCase(string text, string keyword)
        {
            if (text == null) { text = string.Empty; }
            if (keyword == null) { keyword = string.Empty; }
            if (keyword.StartsWith("!") && keyword.Length > 1)
            {
                // Both sides are lower-cased before the substring test, so
                // ContainsIgnoreCase("Apple", "!AP") is false.
                return !(text.ToLower().Contains(keyword.Substring(1).ToLower()));
            }
            return text.ToLower().Contains(keyword.ToLower());
        }
        /// <summary>
        /// 等于，支持!符号取反
        /// </summary>
        /// <param name="text"></param>
        /// <param name="keyword"></param>
        /// <returns></returns>
        public static bool EqualsFilter(string text, string keyword)
        {
            if (text == null) { text = string.Empty; }
            if (keyword == null) { keyword = string.Empty; }
            // Tests whole-value equality. A null text equals an empty keyword, and "!" followed by
            // a value is true for every text except that value.
            if (keyword.StartsWith("!") && keyword.Length > 1)
            {
                return !(text == keyword.Substring(1));
            }
            return text == keyword;
        }
        /// <summary>
        /// 等于，忽略大小写，支持!符号取反
        /// </summary>
        /// <param name="text"></param>
        /// <param name="keyword"></param>
        /// <returns></returns>
        public static bool EqualsIgnoreCase(string text, string keyword)
        {
            if (text == null) { text = string.Empty; }
            if (keyword == null) { keyword = string.Empty; }
            if (keyword.StartsWith("!") && keyword.Length > 1)
            {
                return !(text.ToLower() == keyword.Substring(1).ToLower());
            }
            return text.ToLower() == keyword.ToLower();
        }

        /// <summary>
        /// String.Contains 反射
        /// </summary>
        private static readonly MethodInfo ContainsMethod = typeof(string).GetMethod("Contains", Type.EmptyTypes);
        /// <summary>
        /// LambdaFilter.Contains 反射
        /// </summary>
        private static readonly MethodInfo LambdaFilterContainsMethod = typeof(LambdaFilter).GetMethod("Contains");
        /// <summary>
        /// LambdaFilter.ContainsIgnoreCase 反射
        /// </summary>
        private static readonly MethodInfo LambdaFilterContainsIgnoreCaseMethod= typeof(LambdaFilter).GetMethod("ContainsIgnoreCase");
        /// <summary>
        /// LambdaFilter.EqualsFilter 反射
        /// </summary>
        private static readonly MethodInfo LambdaFilterEqualsFilterMethod = typeof(LambdaFilter).GetMethod("EqualsFilter");
        /// <summary>
        /// LambdaFilter.EqualsIgnoreCase 反射
        /// </summary>
        private static readonly MethodInfo LambdaFilterEqualsIgnoreCaseMethod= typeof(LambdaFilter).GetMethod("EqualsIgnoreCase");

        /// <summary>
        /// 组装数据内容是否包含关键字组成的Lambda片断
        /// </summary>
        /// <param name="target"></param>
        /// <param name="keyword"></param>
        /// <returns></returns>
        private static MethodCallExpression CallContains(Expression target, Expression keyword)
        {
            // Expression.Call builds a call to the static method with target and keyword as its
            // two string arguments. The method info comes from a name-only GetMethod lookup, which
            // resolves while each of these names has a single public overload in this class.
            return Expression.Call(LambdaFilterContainsMethod, target, keyword);
        }
        /// <summary>
        /// 组装数据内容是否包含关键字组成的Lambda片断，忽略大小写
        /// </summary>
        /// <param name="target"></param>
        /// <param name="keyword"></param>
        /// <returns></returns>
        private static MethodCallExpression CallContainsIgnoreCase(Expression target, Expression keyword)
        {
            return Expression.Call(LambdaFilterContainsIgnoreCaseMethod, target, keyword);
        }
        /// <summary>
        /// 组装数据是否相等关键字组成的Lambda片断
        /// </summary>
        /// <param name="target"></param>
        /// <param name="keyword"></param>
        /// <returns></returns>
        private static MethodCallExpression CallEquals(Expression target, Expression keyword)
        {
            return Expression.Call(LambdaFilterEqualsFilterMethod, target, keyword);
        }
        /// <summary>
        /// 组装数据是否相等关键字组成的Lambda片断，忽略大小写
        /// </summary>
        /// <param name="target"></param>
        /// <param name="keyword"></param>
        /// <returns></returns>
        private static MethodCallExpression CallEqualsIgnoreCase(Expression target, Expression keyword)
        {
            return Expression.Call(LambdaFilterEqualsIgnoreCaseMethod, target, keyword);
        }

        /// <summary>
        /// 组装数据内容是否包含关键字组成的Lambda片断
        /// </summary>
        /// <param name="target"></param>
        /// <param name="keyword"></param>
        /// <returns></returns>
        public static MethodCallExpression Call(Expression target, Expression keyword, bool ignore_case, bool ignore_match)
        {
            // ignore_match true selects the substring tests and false selects the whole-value
            // tests; ignore_case then picks the case-insensitive form. Example: Call(t, k, true,
            // false) builds LambdaFilter.Contains(t, k).
            MethodCallExpression condition = null;
            if (ignore_match)
            {
                if (ignore_case)
                {
                    condition = CallContainsIgnoreCase(target, keyword);
                }
                else
                {
                    condition = CallContains(target, keyword);
                }
            }
            else
            {
                if (ignore_case)
                {
                    condition = CallEqualsIgnoreCase(target, keyword);
                }
                else
                {
                    condition = CallEquals(target, keyword);
                }
            }
            return condition;
        }
    }
}
