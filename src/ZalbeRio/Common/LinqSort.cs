/*
 * Sorts an IQueryable by a property named at runtime in text such as "Name desc". OrderBy and
 * ThenBy choose the Queryable method from the optional direction word. ApplyOrder builds the key
 * lambda and invokes that method by reflection, so the ordering stays part of the query
 * expression.
 */
using System.Linq.Expressions;

namespace ZalbeRio.Common
{
    public static class LinqSort
    {
        public static System.Linq.IOrderedQueryable<T> OrderBy<T>(this System.Linq.IQueryable<T> source, string value)
        {
            string[] strArr = value.Split(' ');
            // Only the second space-separated token is read. "desc" in any letter case gives
            // descending, and any other word or no word gives ascending.
            string methodName = strArr.Length > 1 && strArr[1].ToUpper() == "DESC" ? "OrderByDescending" : "OrderBy";
            return ApplyOrder<T>(source, strArr[0], methodName);
        }

        public static System.Linq.IOrderedQueryable<T> ThenBy<T>(this System.Linq.IOrderedQueryable<T> source, string value)
        {
            string[] strArr = value.Split(' ');
            string methodName = strArr.Length > 1 && strArr[1].ToUpper() == "DESC" ? "ThenByDescending" : "ThenBy";
            return ApplyOrder<T>(source, strArr[0], methodName);
        }


        private static System.Linq.IOrderedQueryable<T> ApplyOrder<T>(System.Linq.IQueryable<T> source, object property, object methodName)
        {
            string associatedMethodName = (string)methodName;
            System.Type typeToSort = typeof(T);
            ParameterExpression argumentParam = Expression.Parameter(typeToSort, "x");
            // The name must match a public property exactly. If none is found, Expression.Property
            // throws on the null.
            System.Reflection.PropertyInfo property1 = typeToSort.GetProperty((string)property);
            Expression expression = Expression.Property(argumentParam, property1);
            typeToSort = property1.PropertyType;
            // For "Name desc" over a string Name, this builds x => x.Name as Func<T, string>, so
            // the method's key type becomes string.
            LambdaExpression lambdaExpression = Expression.Lambda(typeof(System.Func<,>).MakeGenericType(typeof(T), typeToSort), expression, argumentParam);

            // Requiring two parameters drops the overload that also takes an IComparer, so Single
            // finds exactly one match.
            return (System.Linq.IOrderedQueryable<T>)System.Linq.Enumerable.Single<System.Reflection.MethodInfo>(typeof(System.Linq.Queryable).GetMethods(), ((System.Reflection.MethodInfo m) =>
            {
                return m.Name == associatedMethodName
                    && m.IsGenericMethodDefinition
                    && m.GetGenericArguments().Length == 2
                    && m.GetParameters().Length == 2;
            })).MakeGenericMethod(new System.Type[]
            {
            typeof(T),
            typeToSort
            }).Invoke(null, new object[]
            {
            source,
            lambdaExpression
            });
        }
    }
}
