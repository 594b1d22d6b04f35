using System;
using System.Collections.Generic;
using System.Linq;





namespace System.Collections.Generic
{
	/// <summary>
	/// Erweiterungsmethoden für den Typ <see cref="IEnumerable{T}"/>.
	/// </summary>
	public static class CommonIEnumerableExtensions
	{
		/// <summary>
		/// Führt für jedes Element der Sequenz die angegebene Aktion aus.
		/// </summary>
		/// <typeparam name="TSource">Datentyp der zu verarbeitenden Werte.</typeparam>
		/// <param name="source">Quellsequenz, die zu durchsuchen ist.</param>
		/// <param name="action">Aktion, die für jedes Element ausgeführt wird.</param>
		public static IEnumerable<TSource> Foreach<TSource>(this IEnumerable<TSource> source, Action<TSource> action)
		{
			if (source == null)
				throw new ArgumentNullException("source", "The parameter must not be null.");
			if (action == null)
				throw new ArgumentNullException("action", "The parameter must not be null.");

			foreach (var item in source)
				action(item);
			return source;
		}

		/// <summary>
		/// Führt für jedes Element der Sequenz die angegebene Aktion aus.
		/// </summary>
		/// <typeparam name="TSource">Datentyp der zu verarbeitenden Werte.</typeparam>
		/// <param name="source">Quellsequenz, die zu durchsuchen ist.</param>
		/// <param name="action">Aktion, die für jedes Element ausgeführt wird.</param>
		public static IEnumerable<TSource> Foreach<TSource>(this IEnumerable<TSource> source, Action<TSource, int> action)
		{
			if (source == null)
				throw new ArgumentNullException("source", "The parameter must not be null.");
			if (action == null)
				throw new ArgumentNullException("action", "The parameter must not be null.");

			var index = 0;
			foreach (var item in source)
				action(item, index++);
			return source;
		}

		/// <summary>
		/// Liefert für jedes Element der Sequenz die angegebene Aktion.
		/// </summary>
		/// <typeparam name="TSource">Datentyp der zu verarbeitenden Werte.</typeparam>
		/// <param name="source">Quellsequenz, die zu durchsuchen ist.</param>
		/// <param name="action">Aktion, die für jedes Element ausgeführt wird.</param>
		public static IEnumerable<TSource> ForeachLazy<TSource>(this IEnumerable<TSource> source, Action<TSource> action)
		{
			if (source == null)
				throw new ArgumentNullException("source", "The parameter must not be null.");
			if (action == null)
				throw new ArgumentNullException("action", "The parameter must not be null.");

			foreach (var item in source)
			{
				action(item);
				yield return item;
			}
		}

		/// <summary>
		/// Liefert für jedes Element der Sequenz die angegebene Aktion.
		/// </summary>
		/// <typeparam name="TSource">Datentyp der zu verarbeitenden Werte.</typeparam>
		/// <param name="source">Quellsequenz, die zu durchsuchen ist.</param>
		/// <param name="action">Aktion, die für jedes Element ausgeführt wird.</param>
		public static IEnumerable<TSource> ForeachLazy<TSource>(this IEnumerable<TSource> source, Action<TSource, int> action)
		{
			if (source == null)
				throw new ArgumentNullException("source", "The parameter must not be null.");
			if (action == null)
				throw new ArgumentNullException("action", "The parameter must not be null.");

			var index = 0;
			foreach (var item in source)
			{
				action(item, index++);
				yield return item;
			}
		}

		/// <summary>
		/// Kapselt das Element in ein Array mit einem einzigen Eintrag.
		/// </summary>
		/// <typeparam name="T">Typ des Elements.</typeparam>
		/// <param name="item">Das zu kapselnde Element.</param>
		/// <returns>Das Array oder <see langword="null"/>, wenn das Element <see langword="null"/> ist.</returns>
		public static T[] WrapEnumerable<T>(this T item)
		{
			if (item == null)
				return null;
			return new T[1] { item };
		}


		/// <summary>
		/// Zerteilt eine große Menge von Elementen in kleinere Mengen.
		/// </summary>
		/// <typeparam name="T">Datentyp der zu verarbeitenden Elemente.</typeparam>
		/// <param name="source">Die zu verarbeitende Elementenmenge.</param>
		/// <param name="blockSize">Blockgröße, wie viele Elemente je Teilmenge verwendet
		/// werden sollen.</param>
		/// <returns>Die zerlegte Sequenz der Elemente. Es werden höchsten <paramref name="blockSize"/>
		/// Elemente je Teilmenge verwendet.</returns>
		public static IEnumerable<IList<T>> Chunk<T>(this IEnumerable<T> source, int blockSize)
		{
			if (source == null)
				throw new ArgumentNullException("source", "The parameter must not be null.");
			if (blockSize < 1)
				throw new ArgumentOutOfRangeException("blockSize", "Block size must be at least 1.");

			var list = new List<T>(blockSize);

			using (var enumerator = source.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					list.Add(enumerator.Current);
					if (list.Count == blockSize)
					{
						yield return list;
						list = new List<T>(blockSize);
					}
				}
			}

			if (list.Count > 0)
				yield return list;
		}

		/// <summary>
		/// Sucht in einer strukturierten Datenmenge nach dem ersten Element,
		/// das der Bedingung <paramref name="condition"/> entspricht.
		/// </summary>
		/// <typeparam name="TSource">Datentyp der zu verarbeitenden Datenmenge.</typeparam>
		/// <param name="source">Die zu durchsuchende Datenmenge.</param>
		/// <param name="condition">Bedingung, der das Element entsprechen soll.</param>
		/// <returns>-1 wird zurückgegeben, wenn kein Element gefunden wurde.</returns>
		public static int FirstIndex<TSource>(this IEnumerable<TSource> source, Func<TSource, bool> condition)
		{
			if (source == null)
				throw new ArgumentNullException("source", "The parameter must not be null.");
			if (condition == null)
				throw new ArgumentNullException("condition", "The parameter must not be null.");

			int result = -1;
			int idx = 0;
			foreach (TSource item in source)
			{
				if (condition(item))
				{
					result = idx;
					break;
				}
				else idx++;
			}
			return result;
		}

		/// <summary>
		/// Zählt alle eindeutigen Elemente in einer strukturierten Datenmenge.
		/// </summary>
		/// <typeparam name="TSource">Datentyp der zu verarbeitenden Datenmenge.</typeparam>
		/// <param name="source">Die zu durchsuchende Datenmenge.</param>
		/// <returns>Anzahl der eindeutigen Elemente.</returns>
		public static int CountDistinct<TSource>(this IEnumerable<TSource> source)
		{
			if (source == null)
				throw new ArgumentNullException("source", "The parameter must not be null.");

			return source.Distinct().Count();
		}

		/// <summary>
		/// Zählt alle eindeutigen Elemente in einer strukturierten Datenmenge.
		/// </summary>
		/// <typeparam name="TSource">Datentyp der zu verarbeitenden Datenmenge.</typeparam>
		/// <param name="source">Die zu durchsuchende Datenmenge.</param>
		/// <param name="selector">Selektor zur Ermittlung der Elemente.</param>
		/// <returns>Anzahl der eindeutigen Elemente.</returns>
		public static int CountDistinct<TSource, TItemType>(this IEnumerable<TSource> source, Func<TSource, TItemType> selector)
		{
			if (source == null)
				throw new ArgumentNullException("source", "The parameter must not be null.");
			if (selector == null)
				throw new ArgumentNullException("selector", "The parameter must not be null.");

			return source.Select(selector).Distinct().Count();
		}

		/// <summary>
		/// Gibt das einzige Element einer Sequenz zurück, falls die Sequenz genau ein Element enthält;
		/// andernfalls wird der Standardwert des Typs <typeparamref name="T"/> zurück gegeben.
		/// </summary>
		/// <typeparam name="T">Typ der Elemente.</typeparam>
		/// <param name="source">Die zu verarbeitende Sequenz.</param>
		/// <returns>Gibt das einzige Element der Sequenz zurück, falls die Sequenz genau ein Element enthält;
		/// andernfalls wird der Standardwert des Typs <typeparamref name="T"/> zurück gegeben.</returns>
		public static T LonelyOrDefault<T>(this IEnumerable<T> source)
		{
			return source != null && source.Count() == 1 ? source.Single() : default(T);
		}

		/// <summary>
		/// Gibt die Elemente der Sequenz ohne Duplikate bezüglich des gewählten Schlüssels zurück.
		/// </summary>
		/// <typeparam name="TSource">Typ der zu verarbeitenden Liste.</typeparam>
		/// <typeparam name="TKey">Typ der Selector-Expression.</typeparam>
		/// <param name="source">Quellliste vom Typ <see cref="IEnumerable{TSource}"/>.</param>
		/// <param name="selector">Selector-Expression für das zu selektierende Feld.</param>
		/// <returns>Ungedoppelte Liste.</returns>
		public static IEnumerable<TSource> DistinctBy<TSource, TKey>(this IEnumerable<TSource> source, Func<TSource, TKey> selector)
		{
			if (source == null)
				throw new ArgumentNullException("source", "The parameter must not be null.");
			if (selector == null)
				throw new ArgumentNullException("selector", "The parameter must not be null.");

			var knownKeys = new HashSet<TKey>();
			foreach (var element in source)
			{
				var key = selector(element);
				if (knownKeys.Add(key))
					yield return element;
			}
		}

		/// <summary>
		/// Gibt den absoluten Index für das Element in der Sequenz zurück.
		/// </summary>
		public static int IndexOf<TSource>(this IEnumerable<TSource> source, TSource item)
		{
			return IndexOf(source, item, EqualityComparer<TSource>.Default);
		}

		/// <summary>
		/// Gibt den absoluten Index für das Element in der Sequenz zurück.
		/// </summary>
		public static int IndexOf<TSource>(this IEnumerable<TSource> source, TSource item, IEqualityComparer<TSource> equalityComparer)
		{
			if (source == null)
				throw new ArgumentNullException("source", "The parameter must not be null.");
			if (equalityComparer == null)
				throw new ArgumentNullException("equalityComparer", "The parameter must not be null.");

			int index = 0;
			foreach (var element in source)
			{
				if (equalityComparer.Equals(element, item))
					return index;
				++index;
			}
			return -1;
		}

		/// <summary>
		/// Gibt ein Array mit den in <paramref name="source"/> enthaltenen Elementen zurück.
		/// </summary>
		public static TSource[] AsArray<TSource>(this IEnumerable<TSource> source)
		{
			if (source == null)
				throw new ArgumentNullException("source", "The parameter must not be null.");

			return source as TSource[] ?? source.ToArray();
		}

		/// <summary>
		/// Gibt eine Liste mit den in <paramref name="source"/> enthaltenen Elementen zurück.
		/// </summary>
		public static List<TSource> AsList<TSource>(this IEnumerable<TSource> source)
		{
			if (source == null)
				throw new ArgumentNullException("source", "The parameter must not be null.");

			return source as List<TSource> ?? source.ToList();
		}
	}
}
