using System.Collections.Generic;

namespace System.Collections.Generic
{
	public static class CommonDictionaryExtensions
	{
		/// <summary>
		/// Fasst zwei Verzeichnisse zusammen und erzeugt ein neues Verzeichnis mit den vereinigten,
		/// ungedoppelten Schlüsseln und deren Werten.
		/// </summary>
		/// <typeparam name="TKey">Der Datentyp der Schlüssel im Verzeichnis.</typeparam>
		/// <typeparam name="TValue">Der Datentyp der Werte im Verzeichnis.</typeparam>
		/// <param name="first">Das erste Verzeichnis, {TKey, TValue}.</param>
		/// <param name="second">Das zweite Verzeichnis, {TKey, TValue}.</param>
		public static Dictionary<TKey, TValue> Union<TKey, TValue>(
			this Dictionary<TKey, TValue> first,
			Dictionary<TKey, TValue> second)
		{
			var comparer = first?.Comparer ?? second?.Comparer ?? EqualityComparer<TKey>.Default;
			var unionResult = new Dictionary<TKey, TValue>(comparer);

			if (first != null)
				foreach (var item in first)
					unionResult.Add(item.Key, item.Value);

			if (second != null)
				foreach (var item in second)
					unionResult.TryAdd(item.Key, item.Value);

			return unionResult;
		}
	}
}
