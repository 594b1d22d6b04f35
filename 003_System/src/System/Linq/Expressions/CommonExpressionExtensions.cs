/*
 * Turns lambda expressions into property names or dotted property paths by reading the expression
 * tree: the parameter-taking form returns the text of the body after its first dot, and the
 * parameterless form returns only the accessed member's name.
 */
using System;
using System.Linq.Expressions;

namespace System.Linq.Expressions
{
	/// <summary>
	/// Erweiterungsmethoden für die Klasse <see cref="Expression"/>.
	/// </summary>
	public static class CommonExpressionExtensions
	{
		/// <summary>
		/// Gibt den kompletten Property-Pfad zurück.
		/// </summary>
		public static string GetPropertyPath<TSource, TValue>(this Expression<Func<TSource, TValue>> source)
		{
			if (source == null)
				throw new ArgumentNullException("source", "The parameter must not be null.");

			// A Convert or ConvertChecked node is unwrapped, so that a body such as (object)x.Age
			// yields "x.Age" rather than the text of the conversion.
			var body = source.Body is UnaryExpression unary && (unary.NodeType == ExpressionType.Convert || unary.NodeType == ExpressionType.ConvertChecked) ? unary.Operand : source.Body;
			var path = body.ToString();
			var idxPoint = path.IndexOf('.');
			// For x => x.Address.City the body text is "x.Address.City", giving "Address.City"; a
			// body without a dot, such as x => x, gives an empty string.
			return idxPoint != -1 ? path.Substring(idxPoint + 1) : String.Empty;
		}

		/// <summary>
		/// Gibt den Namen der Property zurück.
		/// </summary>
		public static string GetPropertyPath<TValue>(this Expression<Func<TValue>> source)
		{
			if (source == null)
				throw new ArgumentNullException("source", "The parameter must not be null.");

			// Only a body that is a member access directly is accepted; a conversion or method
			// call is rejected.
			if (!(source.Body is MemberExpression expression))
				throw new ArgumentOutOfRangeException("expression", @"Expression muss vom Typ MemberExpression sein");

			return expression.Member.Name;
		}
	}
}
