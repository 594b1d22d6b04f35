using System;
using System.Collections.Concurrent;
using System.Linq.Expressions;
using System.Text;

namespace Galtania.Silverlight.Extensions.TypeExtensions
{
    /// <summary>
    /// Erweiterung von <see cref="Expression{TDelegate}"/>
    /// </summary>
    public static class ExpressionExtensions
    {
        private static readonly ConcurrentDictionary<string, Delegate> _CompiledFunctions = new ConcurrentDictionary<string, Delegate>();

        /// <summary>
        /// Kompiliert den Ausdruck nur beim ersten Aufruf; jeder gleich aufgebaute Ausdruck
        /// erhält danach dieselbe kompilierte Funktion.
        /// </summary>
        public static TDelegate GetCachedFunction<TDelegate>(this Expression<TDelegate> expression) where TDelegate : Delegate
        {
            return (TDelegate)_CompiledFunctions.GetOrAdd(ExpressionKey.Create(expression), key => expression.Compile());
        }

        /// <summary>
        /// Builds the cache key: the expression text plus the full type of every node, so that
        /// equal text over types of the same name in other namespaces gives another key.
        /// </summary>
        private sealed class ExpressionKey : ExpressionVisitor
        {
            private readonly StringBuilder _Key = new StringBuilder();

            public static string Create(Expression expression)
            {
                var builder = new ExpressionKey();
                builder._Key.Append(expression).Append('|');
                builder.Visit(expression);
                return builder._Key.ToString();
            }

            public override Expression Visit(Expression node)
            {
                if (node != null)
                    _Key.Append(node.NodeType).Append(':').Append(node.Type.AssemblyQualifiedName).Append(';');
                return base.Visit(node);
            }
        }
    }
}
