using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Objects.SqlClient;
using System.Linq;
using System.Linq.Expressions;

namespace Talmevik.EFExtension
{
    /// <summary>
    /// A set of the data file's records, queried with LINQ to objects. Calls of
    /// SqlFunctions.DateDiff in a query are replaced with their SQL meaning before it runs.
    /// </summary>
    public class StoreQuery<T> : IOrderedQueryable<T>
    {
        public StoreQuery(IEnumerable<T> items)
            : this(StoreQueryProvider.Instance, Expression.Constant(items.ToList().AsQueryable()))
        {
        }

        internal StoreQuery(IQueryProvider provider, Expression expression)
        {
            Provider = provider;
            Expression = expression;
        }

        public Type ElementType
        {
            get { return typeof(T); }
        }

        public Expression Expression { get; private set; }

        public IQueryProvider Provider { get; private set; }

        /// <summary>
        /// The related objects are already linked when the file is read, so this only checks that
        /// each step of the dotted path names a property, as Entity Framework does.
        /// </summary>
        public StoreQuery<T> Include(string path)
        {
            var type = typeof(T);
            foreach (var name in path.Split('.'))
            {
                var property = type.GetProperty(name);
                if (property == null)
                {
                    throw new InvalidOperationException(string.Format("A specified Include path is not valid. The type '{0}' does not declare a property with the name '{1}'.", type.Name, name));
                }
                type = property.PropertyType.IsGenericType ? property.PropertyType.GetGenericArguments()[0] : property.PropertyType;
            }
            return this;
        }

        public IEnumerator<T> GetEnumerator()
        {
            return Provider.Execute<IEnumerable<T>>(Expression).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    internal class StoreQueryProvider : IQueryProvider
    {
        public static readonly StoreQueryProvider Instance = new StoreQueryProvider();

        private static readonly IQueryProvider Linq = new EnumerableQuery<object>(new object[0]);

        public IQueryable CreateQuery(Expression expression)
        {
            var sequence = expression.Type.GetInterfaces().Concat(new[] { expression.Type }).First(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>));
            var type = typeof(StoreQuery<>).MakeGenericType(sequence.GetGenericArguments()[0]);
            return (IQueryable)Activator.CreateInstance(type, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new object[] { this, expression }, null);
        }

        public IQueryable<TElement> CreateQuery<TElement>(Expression expression)
        {
            return new StoreQuery<TElement>(this, expression);
        }

        public object Execute(Expression expression)
        {
            return Linq.Execute(new SqlFunctionRewriter().Visit(expression));
        }

        public TResult Execute<TResult>(Expression expression)
        {
            return Linq.Execute<TResult>(new SqlFunctionRewriter().Visit(expression));
        }
    }

    /// <summary>
    /// Replaces SqlFunctions.DateDiff (which runs only on the database server) with DateDiff below.
    /// </summary>
    internal class SqlFunctionRewriter : ExpressionVisitor
    {
        protected override Expression VisitMethodCall(MethodCallExpression node)
        {
            if (node.Method.DeclaringType == typeof(SqlFunctions) && node.Method.Name == "DateDiff" && node.Arguments[1].Type == typeof(DateTime?))
            {
                return Expression.Call(typeof(SqlFunctionRewriter).GetMethod("DateDiff"), Visit(node.Arguments[0]), Visit(node.Arguments[1]), Visit(node.Arguments[2]));
            }
            return base.VisitMethodCall(node);
        }

        /// <summary>
        /// SQL Server's DATEDIFF for days: the number of midnights crossed from startDate to
        /// endDate (23:59 to 00:01 the next day is 1); null when either date is null.
        /// </summary>
        public static int? DateDiff(string datePart, DateTime? startDate, DateTime? endDate)
        {
            var part = datePart.ToLowerInvariant();
            if (part != "day" && part != "dd" && part != "d")
            {
                throw new NotSupportedException("DateDiff supports the day part only: " + datePart);
            }
            if (!startDate.HasValue || !endDate.HasValue)
            {
                return null;
            }
            return (endDate.Value.Date - startDate.Value.Date).Days;
        }
    }
}
