using System;
using System.Collections.Generic;

namespace System.Linq
{
	public static class CommonIReadOnlyListExtensions
	{
		/// <summary>
		/// Gibt das erste Element der Sequenz zurück oder den Standardwert des Typs <typeparamref name="TSource"/>, wenn
		/// die Sequenz keine Elemente enthält.
		/// </summary>
		/// <typeparam name="TSource">Der Elementtyp der Sequenz.</typeparam>
		/// <param name="source">Die zu verarbeitende Sequenz.</param>
		/// <returns>Der Standardwert des Typs <typeparamref name="TSource"/>, wenn
		/// die Sequenz keine Elemente enthält.</returns>
		public static TSource FirstOrDefault<TSource>(this IReadOnlyList<TSource> source)
		{
			if (source == null)
				throw new ArgumentNullException("source", "The parameter must not be null.");

			return source.Count > 0 ? source[0] : default;
		}

		/// <summary>
		/// Gibt das letzte Element der Sequenz zurück oder den Standardwert des Typs <typeparamref name="TSource"/>, wenn
		/// die Sequenz keine Elemente enthält.
		/// </summary>
		/// <typeparam name="TSource">Der Elementtyp der Sequenz.</typeparam>
		/// <param name="source">Die zu verarbeitende Sequenz.</param>
		/// <returns>Der Standardwert des Typs <typeparamref name="TSource"/>, wenn
		/// die Sequenz keine Elemente enthält.</returns>
		public static TSource LastOrDefault<TSource>(this IReadOnlyList<TSource> source)
		{
			if (source == null)
				throw new ArgumentNullException("source", "The parameter must not be null.");

			int count = source.Count;
			return count > 0 ? source[count - 1] : default;
		}

		/// <summary>
		/// Gibt das erste Element der Sequenz zurück.
		/// </summary>
		/// <typeparam name="TSource">Der Elementtyp der Sequenz.</typeparam>
		/// <param name="source">Die zu verarbeitende Sequenz.</param>
		public static TSource First<TSource>(this IReadOnlyList<TSource> source)
		{
			if (source == null)
				throw new ArgumentNullException("source", "The parameter must not be null.");

			if (source.Count == 0)
				throw new InvalidOperationException("Die Sequenz enthält keine Elemente");

			return source[0];
		}

		/// <summary>
		/// Gibt das letzte Element der Sequenz zurück.
		/// </summary>
		/// <typeparam name="TSource">Der Elementtyp der Sequenz.</typeparam>
		/// <param name="source">Die zu verarbeitende Sequenz.</param>
		public static TSource Last<TSource>(this IReadOnlyList<TSource> source)
		{
			if (source == null)
				throw new ArgumentNullException("source", "The parameter must not be null.");

			int count = source.Count;
			if (count == 0)
				throw new InvalidOperationException("Die Sequenz enthält keine Elemente");

			return source[count - 1];
		}
	}
}
