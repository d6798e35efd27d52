/*
 * Builds LINQ queries from expression trees over a List<Key> Source. OrderBy and OrderByDescending
 * turn a LambdaParameter's member into an x => x.Member key and sort with the natural-order
 * comparers below. Where folds a postfix token list, such as the one
 * FilterNode.GetTraversePostorderTokens returns, into an x => ... predicate of LambdaFilter calls
 * joined by AndAlso and OrElse. IsIgnoreCase and IsIgnoreMatch are read while a predicate is
 * built, and changing them raises StateChanged. Source has to be set before any query method runs.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Linq;
using System.Linq.Expressions;
using Arch;

namespace LORMEVEL.Lambda
{
    /// <summary>
    /// Lambda表达式的经典查询用法
    /// </summary>
    public class LambdaQuery<Key>
    {
        /// <summary>
        /// 字符串名称比较器
        /// </summary>
        class NameScanner : IComparer<string>
        {
            /// <summary>
            /// 正则表达式分割
            /// </summary>
            static readonly Regex regex = new Regex(@"([ -/:-@\\[-`{-~])", RegexOptions.Compiled);
            /// <summary>
            /// 比较重载
            /// </summary>
            /// <param name="l"></param>
            /// <param name="r"></param>
            /// <returns></returns>
            public int Compare(string l, string r)
            {
                // Comparison is case-insensitive through lower-casing, and an empty or null name
                // sorts after every non-empty one in ascending order.
                if (l == null) { l = string.Empty; }
                if (r == null) { r = string.Empty; }
                l = l.ToLower();
                r = r.ToLower();
                if (string.IsNullOrEmpty(l) && !string.IsNullOrEmpty(r))
                {
                    return 1;
                }
                if (!string.IsNullOrEmpty(l) && string.IsNullOrEmpty(r))
                {
                    return -1;
                }
                // When one name is a prefix of the other, the shorter comes first, so "ab" sorts
                // before "abc".
                if (string.Compare(l, 0, r, 0, Math.Min(l.Length, r.Length)) == 0)
                {
                    if (l.Length == r.Length)
                    { return 0; }
                    else if (l.Length >= r.Length)
                    { return 1; }
                    else
                    { return -1; }
                }
                // The capture group keeps each separator in the result when splitting on space and
                // the ASCII punctuation ranges. So "item-10" becomes item, -, 10, and the pieces
                // of both names line up position by position.
                string[] a = regex.Split(l), b = regex.Split(r);
                int i = 0;
                while (true)
                {
                    // Running out of pieces in either name ends the comparison as equal.
                    if (a.Length <= i || b.Length <= i)
                    { return 0; }
                    int cmp = NumberCompare(a[i], b[i]);
                    if (cmp != 0)
                    {
                        return cmp;
                    }
                    i++;
                }
            }
            /// <summary>
            /// 数值比较
            /// </summary>
            /// <param name="l"></param>
            /// <param name="r"></param>
            /// <returns></returns>
            private static int NumberCompare(string l, string r)
            {
                int a, b;
                // Pieces that both parse as int compare by value, so "item-2" sorts before
                // "item-10", where a plain string comparison would put "10" first.
                if (int.TryParse(l, out a) && int.TryParse(r, out b))
                {
                    return a.CompareTo(b);
                }
                else
                {
                    // Any other pair of pieces falls back to string.CompareTo, which compares
                    // using the current culture.
                    return l.CompareTo(r);
                }
            }
        }

        /// <summary>
        /// 字符串名称比较器
        /// </summary>
        class NameScannerDesc : IComparer<string>
        {
            /// <summary>
            /// 正则表达式分割
            /// </summary>
            static Regex regex = new Regex(@"([ -/:-@\\[-`{-~])", RegexOptions.Compiled);
            /// <summary>
            /// 比较重载
            /// </summary>
            /// <param name="l"></param>
            /// <param name="r"></param>
            /// <returns></returns>
            public int Compare(string l, string r)
            {
                // Works the same as NameScanner, except that empty names compare as smaller here,
                // so once OrderByDescending reverses the order they still end up last.
                if (l == null) { l = string.Empty; }
                if (r == null) { r = string.Empty; }
                l = l.ToLower();
                r = r.ToLower();
                if (string.IsNullOrEmpty(l) && !string.IsNullOrEmpty(r))
                {
                    return -1;
                }
                if (!string.IsNullOrEmpty(l) && string.IsNullOrEmpty(r))
                {
                    return 1;
                }
                if (string.Compare(l, 0, r, 0, Math.Min(l.Length, r.Length)) == 0)
                {
                    if (l.Length == r.Length)
                    { return 0; }
                    else if (l.Length >= r.Length)
                    { return 1; }
                    else
                    { return -1; }
                }
                string[] a = regex.Split(l), b = regex.Split(r);
                int i = 0;
                while (true)
                {
                    if (a.Length <= i || b.Length <= i)
                    { return 0; }
                    int cmp = NumberCompare(a[i], b[i]);
                    if (cmp != 0)
                    {
                        return cmp;
                    }
                    i++;
                }
            }
            /// <summary>
            /// 数值比较
            /// </summary>
            /// <param name="l"></param>
            /// <param name="r"></param>
            /// <returns></returns>
            private static int NumberCompare(string l, string r)
            {
                int a, b;
                if (int.TryParse(l, out a) && int.TryParse(r, out b))
                {
                    return a.CompareTo(b);
                }
                else
                {
                    return l.CompareTo(r);
                }
            }
        }

        /// <summary>
        /// 升序名称比较器
        /// </summary>
        NameScanner scanner = null;
        /// <summary>
        /// 降序名称比较器
        /// </summary>
        NameScannerDesc desc_scanner = null;

        /// <summary>
        /// 状态变化事件
        /// </summary>
        public System.Action StateChanged;

        /// <summary>
        /// 源集合
        /// </summary>
        List<Key> source = null;
        /// <summary>
        /// 源集合
        /// </summary>
        public List<Key> Source
        {
            get { return source; }
            set { source = value; }
        }

        /// <summary>
        /// 忽略大小写
        /// </summary>
        bool isIgnoreCase = true;
        /// <summary>
        /// 忽略大小写
        /// </summary>
        public bool IsIgnoreCase
        {
            // StateChanged fires on every set, even when the value is unchanged.
            get { return isIgnoreCase; }
            set 
            { 
                isIgnoreCase = value;
                if (this.StateChanged != null)
                {
                    this.StateChanged();
                }
            }
        }

        /// <summary>
        /// 全字匹配
        /// </summary>
        bool isIgnoreMatch = true;
        /// <summary>
        /// 全字匹配
        /// </summary>
        public bool IsIgnoreMatch
        {
            get { return isIgnoreMatch; }
            set 
            { 
                isIgnoreMatch = value;
                if (this.StateChanged != null)
                {
                    this.StateChanged();
                }
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public LambdaQuery()
        {
            // StateChanged is still null at this point, so these property sets raise nothing.
            scanner = new NameScanner();
            desc_scanner = new NameScannerDesc();
            this.IsIgnoreCase = true;
            this.IsIgnoreMatch = true;
        }

        /// <summary>
        /// 将源数据封装为查询
        /// </summary>
        /// <returns></returns>
        public IQueryable<Key> AsQueryable()
        {
            return this.Source.AsQueryable();
        }

        /// <summary>
        /// 获取参数化排序
        /// </summary>
        /// <param name="queryable"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public IOrderedQueryable<Key> OrderBy(IQueryable<Key> queryable, LambdaParameter<Key> parameter)
        {
            Expression<Func<Key, string>> condition = CreateFunction(parameter);
            // The comparer works on the string the key lambda returns, so the member chosen
            // through LambdaParameter must be a string for the lambda to build.
            return queryable.OrderBy<Key, string>(condition, scanner);
        }

        /// <summary>
        /// 获取参数化排序
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public IOrderedQueryable<Key> OrderBy(LambdaParameter<Key> parameter)
        {
            // Sorts the whole Source. Pass a queryable to the other overload to sort an already
            // filtered sequence.
            return this.OrderBy(this.Source.AsQueryable(), parameter);
        }

        /// <summary>
        /// 获取参数化降序
        /// </summary>
        /// <param name="queryable"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public IOrderedQueryable<Key> OrderByDescending(IQueryable<Key> queryable, LambdaParameter<Key> parameter)
        {
            Expression<Func<Key, string>> condition = CreateFunction(parameter);
            return queryable.OrderByDescending<Key, string>(condition, desc_scanner);
        }

        /// <summary>
        /// 获取参数化降序
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public IOrderedQueryable<Key> OrderByDescending(LambdaParameter<Key> parameter)
        {
            return this.OrderByDescending(this.Source.AsQueryable(), parameter);
        }

        /// <summary>
        /// 获取参数化过滤
        /// </summary>
        /// <param name="parameter"></param>
        /// <param name="tokens"></param>
        /// <returns></returns>
        public IQueryable<Key> Where(LambdaParameter<Key> parameter, List<string> tokens)
        {
            // When tokens contain no keyword, CreateFunction returns null and that null is what
            // Where receives.
            Expression<Func<Key, bool>> condition = CreateFunction(parameter, tokens);
            // Over an in-memory list, Where compiles the expression tree and runs it against each
            // element.
            return this.Source.AsQueryable().Where(condition);
        }

        /// <summary>
        /// 创建获取字段值的委托
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        private Expression<Func<Key, string>> CreateFunction(LambdaParameter<Key> parameter)
        {
            // Uses the LambdaParameter's own ParameterExpression, the same object its member
            // expression was built on, which Expression.Lambda requires.
            Expression expression = parameter.Expression;
            ParameterExpression[] parameters = Parameters(parameter.Parameter);
            return CreateFunction(parameters, expression);
        }

        /// <summary>
        /// 创建查询过滤器
        /// </summary>
        /// <param name="parameter"></param>
        /// <param name="tokens"></param>
        /// <returns></returns>
        private Expression<Func<Key, bool>> CreateFunction(LambdaParameter<Key> parameter, List<string> tokens)
        {
            ParameterExpression[] parameters = Parameters(parameter.Parameter);
            Expression expression = parameter.Expression;
            // keyword_length counts keywords pushed since the last operator, processing holds
            // keywords not yet folded, and lambda is the running result.
            int keyword_length = 0;
            Stack<string> processing = new Stack<string>();
            Expression lambda = null;
            // A bracketed group that is done waits here for the operator that joins it.
            Stack<Expression> groups = new Stack<Expression>();
            foreach (string item in tokens)
            {
                if (!FilterParser.IsSupportExpression(item))
                {
                    keyword_length++;
                    processing.Push(item.Replace(@"\", "\\"));
                    continue;
                }
                else
                {
                    // If only one keyword came right before the operator, folding pops just that
                    // keyword. Otherwise it stops at two below the top, so
                    // nested groups fold into the running expression.
                    int flag = keyword_length == 1 ? processing.Count - 1 : Math.Max(0, processing.Count - 2);
                    // An operator with no keyword of its own joins the last waiting group to the
                    // running lambda.
                    if (keyword_length == 0 && groups.Count > 0)
                    {
                        // Trace for "(a or b) and (c or d)", tokens a b or c d or and: the first
                        // "or" builds b OrElse a. The second "or" pushes that to groups and builds
                        // d OrElse c. "and" brings no new keyword, so it pops the group and gives
                        // (b OrElse a) AndAlso (d OrElse c).
                        lambda = item.ToLower() == "and" ? Expression.AndAlso(groups.Pop(), lambda) : Expression.OrElse(groups.Pop(), lambda);
                        continue;
                    }
                    // Two new keywords start a new group, so the running lambda waits.
                    if (keyword_length >= 2 && lambda != null)
                    {
                        groups.Push(lambda);
                        lambda = null;
                    }
                    switch (item.ToLower())
                    {
                        case "and":
                            // Keywords are folded into the running lambda left to right.
                            while (processing.Count > flag)
                            {
                                // Popping reverses the keyword order, so tokens a b and give b
                                // AndAlso a.
                                lambda = AndAlso(lambda, expression, processing.Pop());
                            }
                            break;
                        case "or":
                            while (processing.Count > flag)
                            {
                                lambda = OrElse(lambda, expression, processing.Pop());
                            }
                            break;
                    }
                    // After this reset, an operator with no keyword of its own takes the group
                    // path above when a group is waiting; otherwise it folds with flag at
                    // Math.Max(0, Count - 2).
                    keyword_length = 0;
                    continue;
                }
            }
            // Keywords left after the last operator are joined with AndAlso, so a lone token "a"
            // becomes just the call for a.
            while (processing.Count > 0)
            {
                lambda = AndAlso(lambda, expression, processing.Pop());
            }
            if (lambda == null)
            {
                // This happens when the token list held no keyword, as with the empty list that
                // FilterNode.Empty yields.
                return null;
            }
            return CreateFilter(parameters, lambda);
        }

        /// <summary>
        /// 创建表达式输入变量
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private ParameterExpression CreateParameter(string name)
        {
            return Expression.Parameter(typeof(Key), name);
        }

        /// <summary>
        /// 参数列表
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        private ParameterExpression[] Parameters(params ParameterExpression[] parameters)
        {
            // Wraps the single parameter as the array Expression.Lambda takes.
            return parameters;
        }

        /// <summary>
        /// 组装一个And连接的条件片断
        /// </summary>
        /// <param name="prev"></param>
        /// <param name="target">数据源的目标项</param>
        /// <param name="keyword">查询关键字</param>
        /// <param name="ignore_case">忽略大小写</param>
        /// <returns>组装好的Expression条件片断</returns>
        private Expression AndAlso(Expression prev, Expression target, string keyword, bool ignore_case, bool ignore_match)
        {
            // The keyword is stored in the tree as a string constant, and the test method is
            // chosen now from the flags, so later flag changes affect only predicates built
            // afterwards.
            ConstantExpression expression = Expression.Constant(keyword, typeof(string));
            MethodCallExpression condition = LambdaFilter.Call(target, expression, ignore_case, ignore_match);
            // With no earlier expression, the single call is the whole result, which is how each
            // fold starts.
            if (prev != null)
            {
                return Expression.AndAlso(prev, condition);
            }
            return condition;
        }
        /// <summary>
        /// 组装一个And连接的条件片断
        /// </summary>
        /// <param name="prev">若不为空，组装的片断前置AndAlso连接operand</param>
        /// <param name="target">数据源的目标项</param>
        /// <param name="keyword">查询关键字</param>
        /// <returns>组装好的Expression条件片断</returns>
        private Expression AndAlso(Expression prev, Expression target, string keyword)
        {
            // Reads the current flags: IsIgnoreMatch chooses substring over whole-value tests, and
            // IsIgnoreCase chooses the case-insensitive form.
            return AndAlso(prev, target, keyword, this.IsIgnoreCase, this.IsIgnoreMatch);
        }

        /// <summary>
        /// 组装一个OrElse连接的条件片断
        /// </summary>
        /// <param name="prev"></param>
        /// <param name="target">数据源的目标项</param>
        /// <param name="keyword">查询关键字</param>
        /// <param name="ignore_case">忽略大小写</param>
        /// <returns>组装好的Expression条件片断</returns>
        private Expression OrElse(Expression prev, Expression target, string keyword, bool ignore_case, bool ignore_match)
        {
            ConstantExpression expression = Expression.Constant(keyword, typeof(string));
            MethodCallExpression condition = LambdaFilter.Call(target, expression, ignore_case, ignore_match);
            if (prev != null)
            {
                return Expression.OrElse(prev, condition);
            }
            return condition;
        }
        /// <summary>
        /// 组装一个OrElse连接的条件片断
        /// </summary>
        /// <param name="prev"></param>
        /// <param name="target">数据源的目标项</param>
        /// <param name="keyword">查询关键字</param>
        /// <returns>组装好的Expression条件片断</returns>
        private Expression OrElse(Expression prev, Expression target, string keyword)
        {
            return OrElse(prev, target, keyword, this.IsIgnoreCase, this.IsIgnoreMatch);
        }

        /// <summary>
        /// 依据表达式参数和条件生成条件过滤委托
        /// </summary>
        /// <param name="parameters"></param>
        /// <param name="condition"></param>
        /// <returns></returns>
        private Expression<Func<Key, bool>> CreateFilter(ParameterExpression[] parameters, Expression condition)
        {
            // Binds the condition to the parameter array; the condition must be boolean-typed and
            // use that same parameter.
            return Expression.Lambda<Func<Key, bool>>(condition, parameters);
        }
        /// <summary>
        /// 依据表达式参数和条件生成获取字段值的条件过滤委托
        /// </summary>
        /// <param name="parameters"></param>
        /// <param name="condition"></param>
        /// <returns></returns>
        private Expression<Func<Key, string>> CreateFunction(ParameterExpression[] parameters, Expression condition)
        {
            // The body must be string-typed, which holds only when the chosen member is a string.
            return Expression.Lambda<Func<Key, string>>(condition, parameters);
        }
    }
}
