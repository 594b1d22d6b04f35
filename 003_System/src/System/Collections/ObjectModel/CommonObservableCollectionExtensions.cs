using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace System.Collections.ObjectModel
{
	public static class CommonObservableCollectionExtensions
	{
		/// <summary>
		/// Stellt die Quellliste <paramref name="instance"/> in die gleiche Reihenfolge wie die im Parameter
		/// <paramref name="reference"/> angegebene Referenzliste zurück.
		/// </summary>
		/// <param name="instance">Die Quellliste.</param>
		/// <param name="reference">Die Referenzliste.</param>
		public static void AlignTo<TItem>(this ObservableCollection<TItem> instance, IEnumerable<TItem> reference)
		{
			AlignTo(instance, reference, true);
		}

		/// <summary>
		/// Stellt die Quellliste <paramref name="instance"/> in die gleiche Reihenfolge wie die im Parameter
		/// <paramref name="reference"/> angegebene Referenzliste zurück.
		/// </summary>
		/// <param name="instance">Die Quellliste.</param>
		/// <param name="reference">Die Referenzliste.</param>
		/// <param name="useMove">Bestimmt die Verwendung von Move in der ObservableCollection.</param>
		public static void AlignTo<TItem>(this ObservableCollection<TItem> instance, IEnumerable<TItem> reference, bool useMove)
		{
			if (instance == null)
				throw new ArgumentNullException("instance", "The parameter must not be null.");
			if (reference == null)
				throw new ArgumentNullException("reference", "The parameter must not be null.");

			if (instance == reference)
				return;

			int lastIndex = 0;
			foreach (var item in reference)
			{
				var index = IndexOfFrom(instance, item, lastIndex);

				if (index == -1) // not found -> insert
					instance.Insert(lastIndex, item);
				else if (index != lastIndex) // was found but not on proper location
				{
					if (index == lastIndex + 1) // in comparison to Move(index, last) it's still faster to remove(last) than move(index, last)
						instance.RemoveAt(lastIndex);
					else
						if (useMove) // when move shows up as faster others may investigate, but on tests using move was always slower
							instance.Move(index, lastIndex);
					else
					{
						instance.RemoveAt(index);
						instance.Insert(lastIndex, item);
					}
				}
				++lastIndex;
			}

			// remove extra entries from source
			if (lastIndex == 0)
			{
				instance.Clear();
				return;
			}

			while (instance.Count > lastIndex)
				instance.RemoveAt(lastIndex);
		}

		private static int IndexOfFrom<TItem>(IList<TItem> list, TItem item, int start)
		{
			var comparer = EqualityComparer<TItem>.Default;
			for (int i = start; i < list.Count; i++)
				if (comparer.Equals(list[i], item))
					return i;
			return -1;
		}
	}
}
