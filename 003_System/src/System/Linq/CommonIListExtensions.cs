using System;
using System.Collections.Generic;

namespace System.Linq
{
	/// <summary>
	/// Erweiterungsmethoden für die Schnittstelle <see cref="IList{T}"/>.
	/// </summary>
	public static class CommonIListExtensions
	{
		/// <summary>
		/// Gibt das Element am angegebenen Index in einer Auflistung zurück
		/// oder den Standardwert, wenn der Index ungültig ist.
		/// </summary>
		/// <typeparam name="T">Der Typ der zu verarbeitenden Daten.</typeparam>
		/// <param name="source">Die Liste, aus der ein Element zurückgegeben werden soll,
		/// angegeben nach der Indexnummer.</param>
		/// <param name="index">Die Position des Elements, das empfangen werden soll.</param>
		/// <returns>Das Element am angegebenen Index in <paramref name="source"/>.</returns>
		public static T GetElementAtOrDefault<T>(this IList<T> source, int index)
		{
			return source.GetElementAtOrDefault(index, default);
		}

		/// <summary>
		/// Gibt das Element am angegebenen Index in einer Auflistung zurück.
		/// Ist der Index ungültig, wird der <paramref name="defaultValue"/>-Wert zurückgegeben.
		/// </summary>
		/// <typeparam name="T">Der Typ der zu verarbeitenden Daten.</typeparam>
		/// <param name="source">Die Liste, aus der ein Element zurückgegeben werden soll,
		/// angegeben nach der Indexnummer.</param>
		/// <param name="index">Die Position des Elements, das empfangen werden soll.</param>
		/// <param name="defaultValue">Der zurückzugebende Standardwert.</param>
		/// <returns>Das Element am angegebenen Index in <paramref name="source"/>.</returns>
		public static T GetElementAtOrDefault<T>(this IList<T> source, int index, T defaultValue)
		{
			if (source == null || index >= source.Count || index < 0)
				return defaultValue;

			return source[index];
		}

		/// <summary>
		/// Sucht den Index des letzten Elements, das die angegebene Bedingung
		/// erfüllt.
		/// </summary>
		/// <typeparam name="TSource">Typ der Elemente.</typeparam>
		/// <param name="source">Die zu verarbeitende Sequenz.</param>
		/// <param name="condition">Die Bedingung für das letzte Element.</param>
		/// <returns>Findet die Bedingung kein Element, wird -1 zurück gegeben,
		/// sonst der gefundenen Element-Index.</returns>
		public static int LastIndex<TSource>(this IList<TSource> source, Func<TSource, bool> condition)
		{
			if (source == null)
				throw new ArgumentNullException("source", "The parameter must not be null.");
			if (condition == null)
				throw new ArgumentNullException("condition", "The parameter must not be null.");

			int result = -1;
			for (int index = source.Count - 1; index >= 0; index--)
			{
				if (condition(source[index]))
				{
					result = index;
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Fügt eine vorhandene Liste in einen spezifischen Index ein.
		/// </summary>
		/// <typeparam name="TSource">Datentyp der zu verarbeitenden Liste.</typeparam>
		/// <param name="source">Quellliste vom Typ <see cref="IList{TSource}"/>.</param>
		/// <param name="index">Index, an dem eingefügt werden soll.</param>
		/// <param name="items">Einzufügenden Werte.</param>
		public static void InsertRange<TSource>(this IList<TSource> source, int index, IEnumerable<TSource> items)
		{
			if (source == null)
				throw new ArgumentNullException("source", "The parameter must not be null.");
			if (items == null)
				throw new ArgumentNullException("items", "The parameter must not be null.");

			foreach (var item in items)
			{
				source.Insert(index++, item);
			}
		}
	}
}
