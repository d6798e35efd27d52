/*
 * Provides null-tolerant string match predicates and builds expression-tree calls to them, so a
 * filter can be compiled into a lambda. Call picks one of four predicates from the case and
 * whole-match flags.
 */
using System;

using System.Reflection;
using System.Linq.Expressions;

namespace LORMEVEL.Lambda
{
    /// <summary>
    /// 람다 필터 메소드를 제공합니다.
    /// </summary>
    public class LambdaFilter
    {
        private static readonly MethodInfo toLower = typeof(string).GetMethod("ToLower", Type.EmptyTypes);
        /// <summary>
        /// GetMethod with only a name searches public members, so it resolves to the public bool
        /// overload and not to the private expression-building method of the same name.
        /// </summary>
        private static readonly MethodInfo containsMethod = typeof(LambdaFilter).GetMethod("Contains");
        private static readonly MethodInfo containsIgnoreCaseMethod = typeof(LambdaFilter).GetMethod("ContainsIgnoreCase");
        private static readonly MethodInfo equalsFilterMethod = typeof(LambdaFilter).GetMethod("EqualsFilter");
        private static readonly MethodInfo equalsFilterIgnoreCaseMethod = typeof(LambdaFilter).GetMethod("EqualsIgnoreCase");

        /// <summary>
        /// Null text or keyword counts as an empty string. A keyword that starts with "!" and has
        /// more characters is negated: Contains("abc", "!b") is false. A lone "!" is matched
        /// literally, and an empty keyword matches every text.
        /// </summary>
        public static bool Contains(string text, string keyword)
        {
            if (text == null)
            {
                text = string.Empty;
            }

            if (keyword == null)
            {
                keyword = string.Empty;
            }
            if (keyword.StartsWith("!") && keyword.Length > 1)
            {
                return !text.Contains(keyword.Substring(1));
            }
            return text.Contains(keyword);
        }

        /// <summary>
        /// Same rules as Contains, but both sides are lowercased before the substring test.
        /// </summary>
        public static bool ContainsIgnoreCase(string text, string keyword)
        {
            if (text == null)
            {
                text = string.Empty;
            }

            if (keyword == null)
            {
                keyword = string.Empty;
            }
            if (keyword.StartsWith("!") && keyword.Length > 1)
            {
                return !text.ToLower().Contains(keyword.Substring(1).ToLower());
            }
            return text.ToLower().Contains(keyword.ToLower());
        }

        /// <summary>
        /// Whole-string equality with the same null and "!" rules: EqualsFilter("abc", "!abc") is
        /// false and EqualsFilter("x", "!abc") is true.
        /// </summary>
        public static bool EqualsFilter(string text, string keyword)
        {
            if (text == null)
            {
                text = string.Empty;
            }

            if (keyword == null)
            {
                keyword = string.Empty;
            }
            if (keyword.StartsWith("!") && keyword.Length > 1)
            {
                return !(text == keyword.Substring(1));
            }
            return text == keyword;
        }

        /// <summary>
        /// Equality after lowercasing both sides, with the same "!" negation.
        /// </summary>
        public static bool EqualsIgnoreCase(string text, string keyword)
        {
            if (text == null)
            {
                text = string.Empty;
            }

            if (keyword == null)
            {
                keyword = string.Empty;
            }
            if (keyword.StartsWith("!") && keyword.Length > 1)
            {
                return !(text.ToLower() == keyword.Substring(1).ToLower());
            }
            return text.ToLower() == keyword.ToLower();
        }

        /// <summary>
        /// Builds a call expression to the public predicate, with target and keyword as its two
        /// string arguments.
        /// </summary>
        private static MethodCallExpression Contains(Expression target, Expression keyword)
        {
            return Expression.Call(containsMethod, target, keyword);
        }

        private static MethodCallExpression ContainsIgnoreCase(Expression target, Expression keyword)
        {
            return Expression.Call(containsIgnoreCaseMethod, target, keyword);
        }

        private static MethodCallExpression EqualsFilter(Expression target, Expression keyword)
        {
            return Expression.Call(equalsFilterMethod, target, keyword);
        }

        private static MethodCallExpression EqualsIgnoreCase(Expression target, Expression keyword)
        {
            return Expression.Call(equalsFilterIgnoreCaseMethod, target, keyword);
        }

        /// <summary>
        /// 문자열 필터를 적용합니다.
        /// </summary>
        /// <param name="target">적용 대상</param>
        /// <param name="keyword">키워드</param>
        /// <param name="ignore_case">대소문자 구분 무시 여부</param>
        /// <param name="ignore_match">전체 일치 무시 여부</param>
        public static MethodCallExpression Call(Expression target, Expression keyword, bool ignore_case, bool ignore_match)
        {
            MethodCallExpression result = null;
            if (ignore_match)
            {
                if (ignore_case)
                {
                    result = ContainsIgnoreCase(target, keyword);
                }
                else
                {
                    result = Contains(target, keyword);
                }
            }
            else if (ignore_case)
            {
                result = EqualsIgnoreCase(target, keyword);
            }
            else
            {
                result = EqualsFilter(target, keyword);
            }

            return result;
        }
    }
}
