/*
 * Resolves a property to the base properties its value derives from by reading DependsOnProperty
 * attributes and following them recursively. GetDependingProperties returns a member's direct
 * names, and GetEffectiveProperties calls it at each level, yielding only properties that have no
 * such attribute.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Galtania.Framework.Common
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Field | AttributeTargets.Method | AttributeTargets.Property, AllowMultiple = true, Inherited = true)]
    public class DependsOnPropertyAttribute : Attribute
    {

        public DependsOnPropertyAttribute(string name)
        {
            this.Name = name;
        }

        public string Name { get; }

        public static IEnumerable<string> GetDependingProperties(MemberInfo memberInfo)
        {
            if (memberInfo == null)
                throw new ArgumentNullException(nameof(memberInfo), $"The parameter must not be null.");
            object[] items = memberInfo.GetCustomAttributes(typeof(DependsOnPropertyAttribute), true);
            if (items.Length == 0)
                return Array.Empty<string>();
            return items.Select(item => ((DependsOnPropertyAttribute)item).Name);
        }

        /// <summary>
        /// Because this is an iterator, the argument checks run only when enumeration starts. For
        /// example, if Total depends on Net and Tax, which have no attributes, it yields Net then
        /// Tax. A base reached by two paths is yielded twice.
        /// </summary>
        public static IEnumerable<string> GetEffectiveProperties(Type type, string propertyName)
        {
            if (type == null)
                throw new ArgumentNullException(nameof(type), $"The parameter must not be null.");
            if (string.IsNullOrEmpty(propertyName))
                throw new ArgumentNullException(nameof(propertyName), $"The parameter must not be null.");
            // Only instance properties, public or not, are found here, so a static property name
            // throws below.
            PropertyInfo info = type.GetProperty(propertyName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (info == null)
                throw new ArgumentOutOfRangeException(nameof(propertyName), propertyName, "Unbekannte Eigenschaft");
            // This is set once any dependency was followed, so a derived property yields only its
            // bases and never its own name.
            bool yieldedDependant = false;
            foreach (string dependantProperty in GetDependingProperties(info))
            {
                foreach (string p in GetEffectiveProperties(type, dependantProperty))
                    yield return p;
                yieldedDependant = true;
            }
            if (!yieldedDependant)
                yield return propertyName;
        }
    }
}
