/*
 * The aggregates a report column can show in group and footer rows
 * (AggregateFunctionTypeExtensions builds the matching Telerik aggregate function).
 */
namespace Galtania.Framework.Filiale.Statistics.Reports.Generic.Functions
{
    public enum AggregateFunctionType
    {
        Sum,
        Count,
        CountDistinct,
        Average,
        Min,
        Max,
        First,
        Last
    }
}
