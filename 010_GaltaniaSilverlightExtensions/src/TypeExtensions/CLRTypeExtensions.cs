/*
 * Builds a delegate that reads a named property from an instance typed as object. The delegate
 * casts the instance to the given type, reads the property and boxes the result. The lambda is
 * passed to GetCachedFunction to get the delegate.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;

namespace Galtania.Silverlight.Extensions.TypeExtensions
{
    public static class CLRTypeExtensions
    {
        public static Func<object, object> GetUntypedPropertyAccessor(this Type type, string propertyName)
        {
            var instanceParameter = Expression.Parameter(typeof(object), "instance");

            Expression body = Expression.Convert(instanceParameter, type);
            // Expression.Property throws ArgumentException if the type has no property with this
            // name.
            body = Expression.Property(body, propertyName);
            body = Expression.Convert(body, typeof(object));

            return Expression.Lambda<Func<object, object>>(body, instanceParameter).GetCachedFunction();
        }
    }
}
