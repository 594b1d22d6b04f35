/*
 * A grid column that shows A3000 statistic fields; their ids go with the PZNs when the grid's
 * articles are handed to the A3000 Statistik.
 */
using System.Collections.Generic;

namespace Galtania.Framework.Extensions
{
    public interface IA3000StatisticField
    {
        IEnumerable<int> FieldId { get; }
    }
}
