// Stand-in for Telerik UI for WPF, written from this project's callers (not from the maker's code):
// aggregate functions build an expression over a sequence of items; Aggregate evaluates them.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace Telerik.Windows.Data
{
    public abstract class AggregateFunction : INotifyPropertyChanged
    {
        private string _FunctionName;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Names the function's result in AggregateResults; unique per function unless set.</summary>
        public string FunctionName
        {
            get { return _FunctionName ?? (_FunctionName = GetType().Name + "_" + RuntimeHelpers.GetHashCode(this)); }
            set { _FunctionName = value; OnPropertyChanged(nameof(FunctionName)); }
        }

        public string Caption { get; set; }

        public string ResultFormatString { get; set; }

        /// <summary>Builds the expression that computes the aggregate of the sequence the argument yields.</summary>
        public abstract Expression CreateAggregateExpression(Expression enumerableExpression);

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        internal static Type GetItemType(Type sequenceType)
        {
            Type enumerable = sequenceType.IsGenericType && sequenceType.GetGenericTypeDefinition() == typeof(IEnumerable<>)
                ? sequenceType
                : sequenceType.GetInterfaces().FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>));
            return enumerable?.GetGenericArguments()[0] ?? typeof(object);
        }
    }

    public class AggregateFunction<TElement, TResult> : AggregateFunction
    {
        public Expression<Func<IEnumerable<TElement>, TResult>> AggregationExpression { get; set; }

        public override Expression CreateAggregateExpression(Expression enumerableExpression)
        {
            return Expression.Invoke(AggregationExpression, enumerableExpression);
        }
    }

    /// <summary>Calls the static method AggregateMethodName of ExtensionMethodsType on the items.</summary>
    public abstract class EnumerableAggregateFunction : AggregateFunction
    {
        protected abstract string AggregateMethodName { get; }

        protected virtual Type ExtensionMethodsType => typeof(Enumerable);

        public override Expression CreateAggregateExpression(Expression enumerableExpression)
        {
            Type itemType = GetItemType(enumerableExpression.Type);
            return Expression.Call(ExtensionMethodsType, AggregateMethodName, new[] { itemType }, enumerableExpression);
        }
    }

    /// <summary>Like EnumerableAggregateFunction, with a selector of the item's SourceField as second argument.</summary>
    public abstract class EnumerableSelectorAggregateFunction : EnumerableAggregateFunction
    {
        public string SourceField { get; set; }

        public Type SourceFieldType { get; set; }

        public override Expression CreateAggregateExpression(Expression enumerableExpression)
        {
            Type itemType = GetItemType(enumerableExpression.Type);
            ParameterExpression item = Expression.Parameter(itemType, "item");
            Expression member = item;
            foreach (string name in SourceField.Split('.'))
                member = Expression.PropertyOrField(member, name);
            if (SourceFieldType != null && SourceFieldType != member.Type)
                member = Expression.Convert(member, SourceFieldType);
            LambdaExpression selector = Expression.Lambda(member, item);

            try
            {
                return Expression.Call(ExtensionMethodsType, AggregateMethodName, new[] { itemType }, enumerableExpression, selector);
            }
            catch (InvalidOperationException)
            {
                // No overload for this member type: use the generic one that takes the result type too.
                return Expression.Call(ExtensionMethodsType, AggregateMethodName, new[] { itemType, member.Type }, enumerableExpression, selector);
            }
        }
    }

    public class SumFunction : EnumerableSelectorAggregateFunction
    {
        protected override string AggregateMethodName => "Sum";
    }

    public class AverageFunction : EnumerableSelectorAggregateFunction
    {
        protected override string AggregateMethodName => "Average";
    }

    public class MinFunction : EnumerableSelectorAggregateFunction
    {
        protected override string AggregateMethodName => "Min";
    }

    public class MaxFunction : EnumerableSelectorAggregateFunction
    {
        protected override string AggregateMethodName => "Max";
    }

    public class CountFunction : EnumerableAggregateFunction
    {
        protected override string AggregateMethodName => "Count";
    }

    public class FirstFunction : EnumerableAggregateFunction
    {
        protected override string AggregateMethodName => "FirstOrDefault";
    }

    public class LastFunction : EnumerableAggregateFunction
    {
        protected override string AggregateMethodName => "LastOrDefault";
    }

    public class AggregateFunctionCollection : ObservableItemCollection<AggregateFunction>
    {
    }

    public class AggregateResult
    {
        internal AggregateResult(AggregateFunction function, object value)
        {
            FunctionName = function.FunctionName;
            Caption = function.Caption;
            Value = value;
            FormattedValue = string.Format(CultureInfo.CurrentCulture, function.ResultFormatString ?? "{0}", value);
        }

        public string FunctionName { get; }

        public string Caption { get; }

        public object Value { get; }

        public object FormattedValue { get; }
    }

    public class AggregateResultCollection : RadObservableCollection<AggregateResult>
    {
        /// <summary>The result of the function with this name, or null.</summary>
        public AggregateResult this[string functionName] => this.FirstOrDefault(result => result.FunctionName == functionName);
    }

    public static class QueryableExtensions
    {
        /// <summary>Evaluates each function over the items; a function that fails on them (e.g. Min of none) gives null.</summary>
        public static AggregateResultCollection Aggregate(this IQueryable source, IEnumerable<AggregateFunction> aggregateFunctions)
        {
            var results = new AggregateResultCollection();
            Expression items = Expression.Constant(source, typeof(IEnumerable<>).MakeGenericType(source.ElementType));
            foreach (AggregateFunction function in aggregateFunctions)
            {
                object value;
                try
                {
                    Expression body = Expression.Convert(function.CreateAggregateExpression(items), typeof(object));
                    value = Expression.Lambda<Func<object>>(body).Compile()();
                }
                catch (InvalidOperationException)
                {
                    value = null;
                }
                results.Add(new AggregateResult(function, value));
            }
            return results;
        }
    }
}
