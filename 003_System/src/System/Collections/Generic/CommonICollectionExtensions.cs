using System;
using System.Collections.Generic;



namespace System.Collections.Generic
{
	public static class CommonICollectionExtensions
	{
		/// <summary>
		/// Fügt eine Menge von Werten zum <see cref="ICollection{T}"/> hinzu.
		/// </summary>
		/// <typeparam name="TSource">Datentyp der Quellmenge.</typeparam>
		/// <param name="source">Die Quellmenge.</param>
		/// <param name="items">Auflistung der zu kopierenden Elemente.</param>
		/// <returns>Anzahl der der Menge hinzugefügten Elemente.</returns>
		public static int AddRange<TSource>(this ICollection<TSource> source, IEnumerable<TSource> items)
		{
			if (source == null)
				throw new ArgumentNullException("source", "The parameter must not be null.");

			int result = 0;

			if (items != null)
				foreach (var item in items)
				{
					source.Add(item);
					result++;
				}

			return result;
		}

		/// <summary>
		/// Entfernt alle Elemente, die der Prädikat entsprechen von der Liste.
		/// </summary>
		/// <typeparam name="TSource">Typ der zu verarbeitenden Liste.</typeparam>
		/// <param name="source">Quellliste vom Typ <see cref="ICollection{TSource}"/>.</param>
		/// <param name="match">Prädikat für passende Elemente.</param>
		/// <returns>Anzahl der entfernten Elemente.</returns>
		public static int RemoveWhere<TSource>(this ICollection<TSource> source, Predicate<TSource> match)
		{
			if (source == null)
				throw new ArgumentNullException("source", "The parameter must not be null.");
			if (match == null)
				throw new ArgumentNullException("match", "The parameter must not be null.");

			if (source.Count == 0)
				return 0;

			var itemsToRemove = new List<TSource>();

			// Items finden
			foreach (var item in source)
				if (match(item))
					itemsToRemove.Add(item);

			// Items löschen
			foreach (var item in itemsToRemove)
			{
				source.Remove(item);
			}

			return itemsToRemove.Count;
		}
	}
}
