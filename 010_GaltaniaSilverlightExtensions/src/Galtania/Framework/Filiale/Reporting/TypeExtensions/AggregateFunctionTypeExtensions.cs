/*
 * Turns an AggregateFunctionType into a Telerik AggregateFunction in two ways. One way uses a
 * property path and type and picks Telerik's built-in function classes or CountDistinctFunction.
 * The other uses a lambda selector: it builds an expression tree over an IEnumerable of the
 * selector's parameter type and puts it into a generic AggregateFunction<,> created by reflection.
 * The overloads that take a format first build the function and then set its ResultFormatString
 * from CreateResultStringFormat.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Galtania.Framework.Filiale.Reporting.Assets;
using Galtania.Framework.Filiale.Statistics.Reports.Generic.Functions;
using Telerik.Windows.Data;

namespace Galtania.Framework.Filiale.Reporting.TypeExtensions
{
    public static class AggregateFunctionTypeExtensions
    {
        public static AggregateFunction CreateAggregateFunction(this AggregateFunctionType aggregateFunctionType, string propertyPath, Type dataType, string format)
        {
            // The function is built first and the format is added afterwards, so the same format
            // rules apply to every function type.
            AggregateFunction function = CreateAggregateFunction(aggregateFunctionType, propertyPath, dataType);
            function.ResultFormatString = CreateResultStringFormat(aggregateFunctionType, format);
            return function;
        }

        public static AggregateFunction CreateAggregateFunction(this AggregateFunctionType aggregateFunctionType, string propertyPath, Type dataType)
        {
            switch(aggregateFunctionType)
            {
                case AggregateFunctionType.Sum:
                    return new SumFunction { SourceField = propertyPath, SourceFieldType = dataType };
                case AggregateFunctionType.Count:
                    // Count, First and Last ignore propertyPath and dataType.
                    return new CountFunction();
                case AggregateFunctionType.CountDistinct:
                    return new CountDistinctFunction { SourceField = propertyPath, SourceFieldType = dataType };
                case AggregateFunctionType.Average:
                    return new AverageFunction { SourceField = propertyPath, SourceFieldType = dataType };
                case AggregateFunctionType.Min:
                    return new MinFunction { SourceField = propertyPath, SourceFieldType = dataType };
                case AggregateFunctionType.Max:
                    return new MaxFunction { SourceField = propertyPath, SourceFieldType = dataType };
                case AggregateFunctionType.First:
                    return new FirstFunction();
                case AggregateFunctionType.Last:
                    return new LastFunction();

                // Any enum value without a case throws here.
                default: throw new InvalidOperationException(string.Format(System.Globalization.CultureInfo.CurrentCulture, "Ungültige Funktion: {0}", aggregateFunctionType));
            }
        }

        /// <summary>
        /// Examples: Average with "N2" becomes "{0:N2}" and then "Ø {0:N2}". Max with a null format
        /// gives "(max) {0}". Sum with "{0:C}" is returned unchanged.
        /// </summary>
        public static string CreateResultStringFormat(this AggregateFunctionType aggregateFunction, string format)
        {
            string prepentValue;
            switch (aggregateFunction)
            {
                case AggregateFunctionType.Average:
                    prepentValue = "Ø";
                    break;
                case AggregateFunctionType.Min:
                    prepentValue = "(min)";
                    break;
                case AggregateFunctionType.Max:
                    prepentValue = "(max)";
                    break;
                default:
                    prepentValue = null;
                    break;
            }

            string resultFormat = format;

            if (resultFormat == null)
            {
                resultFormat = "{0}";
            }
            else if (!resultFormat.StartsWith("{", StringComparison.Ordinal))
            {
                // The doubled braces are literal braces, so a bare specifier such as "N2" is
                // wrapped into a full placeholder, "{0:N2}".
                resultFormat = string.Format(System.Globalization.CultureInfo.CurrentCulture, "{{0:{0}}}", resultFormat);
            }

            if (prepentValue != null)
            {
                // Only Average, Min and Max get a prefix. It is separated from the format by one
                // space.
                resultFormat = string.Format(System.Globalization.CultureInfo.CurrentCulture, "{0} {1}", prepentValue, resultFormat);
            }

            return resultFormat;
        }

        public static AggregateFunction CreateAggregateFunction(this AggregateFunctionType aggregateFunctionType, LambdaExpression selectorExpression, string format)
        {
            AggregateFunction function = CreateAggregateFunction(aggregateFunctionType, selectorExpression);
            function.ResultFormatString = CreateResultStringFormat(aggregateFunctionType, format);
            return function;
        }

        /// <summary>
        /// The selector must be a lambda with at least one parameter. Its first parameter type is
        /// the item type, and its return type is the type of the aggregated property.
        /// </summary>
        public static AggregateFunction CreateAggregateFunction(this AggregateFunctionType aggregateFunctionType, LambdaExpression selectorExpression)
        {
            if (selectorExpression == null)
                throw new ArgumentNullException(nameof(selectorExpression));

            Type propertyType = selectorExpression.ReturnType;
            Type propertyHostType = selectorExpression.Parameters[0].Type;

            // Builds IEnumerable<item type> as the type of the "items" parameter, so the finished
            // expression has the form items => aggregate.
            Type itemsType = typeof(IEnumerable<>).MakeGenericType(propertyHostType);
            ParameterExpression itemsParameterExpression = Expression.Parameter(itemsType, "items");

            Expression aggregate = CreateAggregateExpression(aggregateFunctionType, propertyHostType, propertyType,
                                                             itemsParameterExpression, selectorExpression);

            // aggregate.Type is the return type of the built call. For example, Sum over an int
            // selector gives int, so the function type becomes AggregateFunction<item type, int>.
            Type functionType = typeof(AggregateFunction<,>).MakeGenericType(
                    propertyHostType, aggregate.Type);
            AggregateFunction aggregateFunction = (AggregateFunction)Activator.CreateInstance(functionType);

            // The call is wrapped into a lambda only after the function type is chosen, because
            // that choice needs the type of the call body.
            aggregate = Expression.Lambda(aggregate, itemsParameterExpression);

            // Set through reflection because the closed generic type is known only at run time.
            functionType.GetProperty("AggregationExpression").SetValue(aggregateFunction, aggregate, null);

            return aggregateFunction;
        }

        /// <summary>
        /// Expression.Call looks up the generic method by name, type arguments and argument types.
        /// For Sum, Average, Min and Max this picks the Enumerable overload whose selector return
        /// type matches propertyExpression.
        /// </summary>
        public static Expression CreateAggregateExpression(AggregateFunctionType aggregateFunctionType, Type sourceType, Type propertyType, Expression itemsExpression, Expression propertyExpression)
        {
            switch (aggregateFunctionType)
            {
                case AggregateFunctionType.Sum:
                    return Expression.Call(typeof(Enumerable), "Sum", new[] { sourceType }, itemsExpression, propertyExpression);
                case AggregateFunctionType.Average:
                    return Expression.Call(typeof(Enumerable), "Average", new[] { sourceType }, itemsExpression, propertyExpression);
                case AggregateFunctionType.CountDistinct:
                    // CountDistinct is looked up on CommonIEnumerableExtensions with both the item
                    // type and the property type as type arguments, not on CountDistinctFunction.
                    return Expression.Call(typeof(System.Collections.Generic.CommonIEnumerableExtensions), "CountDistinct", new[] { sourceType, propertyType }, itemsExpression, propertyExpression);
                case AggregateFunctionType.Count:
                    // Count takes only the items, so the selector is not used.
                    return Expression.Call(typeof(Enumerable), "Count", new[] { sourceType }, itemsExpression);
                case AggregateFunctionType.Min:
                    return Expression.Call(typeof(Enumerable), "Min", new[] { sourceType }, itemsExpression, propertyExpression);
                case AggregateFunctionType.Max:
                    return Expression.Call(typeof(Enumerable), "Max", new[] { sourceType }, itemsExpression, propertyExpression);
                case AggregateFunctionType.First:
                    // First and Last take one item and then apply the selector to it through
                    // Invoke. On an empty sequence, Enumerable.First and Enumerable.Last throw.
                    return Expression.Invoke(propertyExpression, Expression.Call(typeof(Enumerable), "First", new[] { sourceType }, itemsExpression));
                case AggregateFunctionType.Last:
                    return Expression.Invoke(propertyExpression, Expression.Call(typeof(Enumerable), "Last", new[] { sourceType }, itemsExpression));
                default:
                    throw new ArgumentOutOfRangeException(nameof(aggregateFunctionType), "Unbekannte Aggregatfunktion");
            }
        }
    }
}
