using System;
using System.Collections.Generic;

namespace Galtania.Silverlight.Extensions.Sorting
{
    /// <summary>
    /// The various sorting algorithms
    /// </summary>
    public static class SortingAlorithms
    {
        /// <summary>
        /// Does a QuickSort on the component
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list">The list.</param>
        /// <param name="comparer">The comparer.</param>
        /// <param name="sortDirection">The sort direction.</param>
        /// <param name="l">The l.</param>
        /// <param name="r">The r.</param>
        public static void QuickSort<T>(this IList<T> list, Func<T, T, int> comparer, SortDirection sortDirection, int l, int r)
        {
            // The classical quicksort algorithm
            int i = l;
            int j = r;
            if (l < r)
            {
                T x = list[(l + r) / 2];
                do
                {
                    while (comparer(x, list[i]) * (int)sortDirection > 0) i++;
                    while (comparer(x, list[j]) * (int)sortDirection < 0) j--;

                    if (i <= j)
                    {
                        T temp = list[i];
                        list[i] = list[j];
                        list[j] = temp;
                        i++;
                        j--;
                    }
                } while (i <= j); // ends the do-while loop
                // recurse into the smaller partition first
                if (j - l < r - i)
                {
                    QuickSort(list, comparer, sortDirection, l, j);
                    QuickSort(list, comparer, sortDirection, i, r);
                }
                else
                {
                    QuickSort(list, comparer, sortDirection, i, r);
                    QuickSort(list, comparer, sortDirection, l, j);
                }
            }
        }
    }
}
