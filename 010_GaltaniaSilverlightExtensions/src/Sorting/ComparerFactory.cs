/*
 * Builds a comparison delegate for items of type T from a sort description. It first looks up a
 * readable public property getter by name through reflection and, if one is found, compares the
 * two items' property values as IComparable. When no getter can be resolved, it falls back to
 * Comparer<T>.Default, and if that cannot be obtained, to a delegate that reports every pair as
 * equal. For the property-based and default comparers, a descending direction negates the result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace Galtania.Silverlight.Extensions.Sorting
{
    /// <summary>
    /// Sorting comparer factory.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public static class ComparerFactory<T>
    {
        /// <summary>
        /// Gets the comparer.
        /// </summary>
        /// <param name="compareMember">The compare member.</param>
        /// <returns></returns>
        public static Func<T, T, int> GetComparer(string compareMember)
        {
            // A bare member name always sorts ascending.
            return GetComparer(new SortDescription(compareMember, ListSortDirection.Ascending));
        }

        /// <summary>
        /// Gets the comparer.
        /// </summary>
        /// <param name="sortDescription">The sort description.</param>
        /// <returns></returns>
        public static Func<T, T, int> GetComparer(SortDescription sortDescription)
        {
            MethodInfo memberGetter;
            Func<T, T, int> comparer = null;
            String sortMemberName = sortDescription.PropertyName;

            try
            {
                // GetMemberGetter throws for a null or empty name; catching it here sends such
                // descriptions to the default-comparer branch instead of failing.
                memberGetter = GetMemberGetter(sortMemberName);
            }
            catch
            {
                memberGetter = null;
            }

            if (memberGetter != null)
            {
                comparer = (left, right) =>
                    {
                        int dir;
                        IComparable leftIC = null;
                        IComparable rightIC = null;

                        if (left != null)
                        {
                            // A property value that does not implement IComparable becomes null
                            // here, so it is ordered like a null value.
                            leftIC = memberGetter.Invoke(left, null) as IComparable;
                        }

                        if (right != null)
                        {
                            rightIC = memberGetter.Invoke(right, null) as IComparable;
                        }

                        // Two nulls are equal; for a null left side the comparison is made from
                        // the non-null right side and negated, so that by the IComparable
                        // convention that any instance is greater than null, null sorts first when
                        // ascending.
                        if (leftIC == null && rightIC == null)
                        {
                            dir = 0;
                        }
                        else if (leftIC == null && rightIC != null)
                        {
                            dir = -rightIC.CompareTo(leftIC);
                        }
                        else
                        {
                            dir = leftIC.CompareTo(rightIC);
                        }

                        // The direction is applied last, e.g. a raw result of 1 becomes -1 for a
                        // descending sort.
                        return sortDescription.Direction == ListSortDirection.Ascending ? dir : -dir;
                    };
            }
            else // if no pproperty was found - try to sort per default comparer
            {
                Comparer<T> defaultComparer = null;
                try
                {
                    // the static constructor of the Comparer in .NET throws a System.ArgumentException if an exception occurs.
                    defaultComparer = Comparer<T>.Default;
                }
                catch (Exception)
                {
                }

                if (defaultComparer != null)
                {
                    comparer = (left, right) =>
                        {
                            // The default comparer compares the whole items rather than a member
                            // value.
                            int dir = defaultComparer.Compare(left, right);

                            return sortDescription.Direction == ListSortDirection.Ascending ? dir : -dir;
                        };
                }
                else
                {
                    // With no usable comparer at all, every pair compares equal.
                    comparer = (left, right) => 0;
                }
            }

            return comparer;
        }

        /// <summary>
        /// Gets the getter member.
        /// </summary>
        /// <param name="compareMember">The member name.</param>
        /// <returns></returns>
        public static MethodInfo GetMemberGetter(string compareMember)
        {
            MethodInfo getter = null;

            if (String.IsNullOrEmpty(compareMember))
            {
                throw new ArgumentOutOfRangeException("compareMember", "The PropertyName member of the sortDescription parameter must not be null or empty.");
            }

            try
            {
                // GetProperty sees only public properties; a property without a readable getter
                // yields null, as does any reflection exception caught below.
                PropertyInfo prop = typeof(T).GetProperty(compareMember);
                if (prop != null && prop.CanRead)
                {
                    getter = prop.GetGetMethod();
                }
            }
            catch (Exception)
            {
                getter = null;
            }

            return getter;
        }
    }
}
