/*
 * Holds the lambda input parameter x of type Key and the member expression a lambda body reads
 * from it. SetProperty replaces that expression with x.Name or with x.Array[index].Name, and
 * returns the same object so calls can be chained. Until one of them runs, Expression stays null.
 * LambdaQuery uses the pair to build both sort keys and filters.
 */
using System.Linq.Expressions;

namespace LORMEVEL.Lambda
{
    /// <summary>
    /// Lambda经典用法表达式的输入变量
    /// </summary>
    public class LambdaParameter<Key>
    {
        /// <summary>
        /// Lambda表达式的输入变量
        /// </summary>
        private ParameterExpression parameter = null;
        /// <summary>
        /// Lambda表达式的输入变量
        /// </summary>
        public ParameterExpression Parameter
        {
            get { return parameter; }
            private set { parameter = value; }
        }

        /// <summary>
        /// Lambda表达式的变量表达式
        /// </summary>
        private Expression expression = null;
        /// <summary>
        /// Lambda表达式的变量表达式
        /// </summary>
        public Expression Expression
        {
            get { return expression; }
            private set { expression = value; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public LambdaParameter()
        {
            this.Parameter = CreateParameter("x");
        }

        /// <summary>
        /// 创建表达式输入变量
        /// </summary>
        /// <returns></returns>
        private ParameterExpression CreateParameter(string name)
        {
            return Expression.Parameter(typeof(Key), name);
        }

        /// <summary>
        /// 创建变量表达式
        /// </summary>
        public LambdaParameter<Key> SetProperty(string property_name)
        {
            // Expression.Property throws ArgumentException when Key has no such property, so a
            // wrong name fails here rather than at query time.
            this.Expression = Expression.Property(this.Parameter, property_name);
            return this;
        }
        /// <summary>
        /// 创建变量数组的组员表达式
        /// </summary>
        public LambdaParameter<Key> SetProperty(string array_name, int index, string property_name)
        {
            // The named member must be an array for ArrayIndex, and index is fixed in the tree as
            // a constant.
            MemberExpression me = Expression.Property(
                Expression.ArrayIndex(Expression.Property(this.Parameter, array_name), Expression.Constant(index)), property_name);
            this.Expression = me;
            return this;
        }
    }
}
