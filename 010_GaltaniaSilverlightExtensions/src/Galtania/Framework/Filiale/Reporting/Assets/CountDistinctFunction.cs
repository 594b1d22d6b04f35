/*
 * Counts the distinct values that a selector picks from a sequence, as a Telerik selector
 * aggregate function. The two overridden properties give the method name and the type that hold
 * the static methods the aggregate calls. Overloads cover int, uint and long, their nullable
 * forms, and a generic fallback. Every overload except the three non-nullable ones drops nulls
 * before counting, so null is never counted as a value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Data;

namespace Galtania.Framework.Filiale.Reporting.Assets
{
    public class CountDistinctFunction : EnumerableSelectorAggregateFunction
    {
        protected override string AggregateMethodName => "CountDistinct";
        protected override Type ExtensionMethodsType => typeof(CountDistinctFunction);

        public static int CountDistinct<TSource>(IEnumerable<TSource> source, Func<TSource, int> selector)
        {
            // A non-nullable selector needs no null filter. An empty source gives 0.
            return source.Select(selector).Distinct().Count();
        }

        public static int CountDistinct<TSource>(IEnumerable<TSource> source, Func<TSource, int?> selector)
        {
            // Example: selected values 1, null, 1, 2 lose the null, leave {1, 2} after Distinct,
            // and give 2.
            return source.Select(selector).Where(item => item != null).Distinct().Count();
        }

        public static int CountDistinct<TSource>(IEnumerable<TSource> source, Func<TSource, uint> selector)
        {
            return source.Select(selector).Distinct().Count();
        }

        public static int CountDistinct<TSource>(IEnumerable<TSource> source, Func<TSource, uint?> selector)
        {
            return source.Select(selector).Where(item => item != null).Distinct().Count();
        }
        public static int CountDistinct<TSource>(IEnumerable<TSource> source, Func<TSource, long> selector)
        {
            return source.Select(selector).Distinct().Count();
        }
        public static int CountDistinct<TSource>(IEnumerable<TSource> source, Func<TSource, long?> selector)
        {
            return source.Select(selector).Where(item => item != null).Distinct().Count();
        }
        public static int CountDistinct<TSource, TItem>(IEnumerable<TSource> source, Func<TSource, TItem> selector)
        {
            // Distinct uses the default equality of TItem. For a value-type TItem the null check
            // never drops anything.
            return source.Select(selector).Where(item => item != null).Distinct().Count();
        }
    }
}
