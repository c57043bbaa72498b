/*
 * Combines boolean expression-tree predicates over one row type with AND, OR and NOT, and supplies
 * always-true and always-false seeds. And and Or rebind both bodies to one fresh parameter through
 * ReplaceExpressionVisitor. The result is a single-parameter lambda that Queryable.Where can use.
 * CreatePredicate in DynamicDataCollection builds nested filters this way.
 */
using System;
using System.Linq.Expressions;
using JetBrains.Annotations;

namespace ObleNo.DTO.DynamicQuery
{
    public static class PredicateBuilderExtension
    {
        [PublicAPI]
        public static Expression<Func<T, bool>> And<T>(
            this Expression<Func<T, bool>> expr1,
            Expression<Func<T, bool>> expr2)
        {
            // Each input lambda has its own parameter, so both bodies are rewritten to use the new
            // one. A body still pointing at another lambda's parameter would be unbound in the
            // combined lambda and fail when compiled.
            var parameter = Expression.Parameter(typeof(T));
            var body1 = new ReplaceExpressionVisitor(expr1.Parameters[0], parameter)
                .Visit(expr1.Body);
            var body2 = new ReplaceExpressionVisitor(expr2.Parameters[0], parameter)
                .Visit(expr2.Body);

            if (body1 != null && body2 != null)
                return Expression.Lambda<Func<T, bool>>(Expression.AndAlso(body1,
                        body2),
                    parameter);

            return expr1;
        }

        [PublicAPI]
        public static Expression<Func<T, bool>> False<T>()
        {
            return param => false;
        }

        [PublicAPI]
        public static Expression<Func<T, bool>> Not<T>(this Expression<Func<T, bool>> expression)
        {
            // Keeps the original parameters, so no rebinding is needed.
            return Expression.Lambda<Func<T, bool>>(Expression.Not(expression.Body),
                expression.Parameters);
        }

        [PublicAPI]
        public static Expression<Func<T, bool>> Or<T>(
            this Expression<Func<T, bool>> expr1,
            Expression<Func<T, bool>> expr2)
        {
            var parameter = Expression.Parameter(typeof(T));
            var body1 = new ReplaceExpressionVisitor(expr1.Parameters[0], parameter)
                .Visit(expr1.Body);
            var body2 = new ReplaceExpressionVisitor(expr2.Parameters[0], parameter)
                .Visit(expr2.Body);

            if (body1 != null && body2 != null)
                return Expression.Lambda<Func<T, bool>>(Expression.OrElse(body1, body2),
                    parameter);

            return expr1;
        }

        /// <summary>
        /// True and False seed And and Or chains, since true AND x and false OR x both reduce to x.
        /// </summary>
        [PublicAPI]
        public static Expression<Func<T, bool>> True<T>()
        {
            return param => true;
        }

        private class ReplaceExpressionVisitor : ExpressionVisitor
        {
            private readonly Expression _newValue;
            private readonly Expression _oldValue;

            public ReplaceExpressionVisitor(Expression oldValue, Expression newValue)
            {
                _oldValue = oldValue;
                _newValue = newValue;
            }

            /// <summary>
            /// Parameters are compared by reference, so only the given parameter is swapped and a
            /// same-named one elsewhere is left alone.
            /// </summary>
            public override Expression Visit(Expression node)
            {
                if (node == _oldValue)
                    return _newValue;

                return base.Visit(node);
            }
        }
    }
}
