/*
 * Builds a lambda parameter of type Key and a property-access expression on it, for use as the
 * target of a filter or sort. Each SetProperty call replaces the previous Expression and returns
 * the same instance so calls can be chained.
 */
using System.Linq.Expressions;

namespace LORMEVEL.Lambda
{
    /// <summary>
    /// 람다 매개변수 구문 분석자입니다.
    /// </summary>
    public class LambdaParameter<Key>
    {
        private ParameterExpression parameter;
        public ParameterExpression Parameter { get { return parameter; } private set { parameter = value; } }

        private Expression expression;
        public Expression Expression { get { return expression; } private set { expression = value; } }

        public LambdaParameter()
        {
            // Every instance gets its own parameter object, and each one is named "#0".
            this.Parameter = CreateParameter("#0");
        }

        private ParameterExpression CreateParameter(string code)
        {
            return System.Linq.Expressions.Expression.Parameter(typeof(Key), code);
        }

        public LambdaParameter<Key> SetProperty(string property_name)
        {
            this.Expression = System.Linq.Expressions.Expression.Property(this.Parameter, property_name);
            return this;
        }

        /// <summary>
        /// Produces parameter.array_name[index].property_name, so the named member must be an array
        /// whose elements have property_name.
        /// </summary>
        public LambdaParameter<Key> SetProperty(string array_name, int index, string property_name)
        {
            this.Expression = System.Linq.Expressions.Expression.Property(
                    System.Linq.Expressions.Expression.ArrayIndex(
                        System.Linq.Expressions.Expression.Property(this.Parameter, array_name),
                        System.Linq.Expressions.Expression.Constant(index)),
                    property_name);

            return this;
        }
    }
}
