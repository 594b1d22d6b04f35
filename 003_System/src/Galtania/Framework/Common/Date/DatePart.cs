/*
 * The calendar units that DateInterval counts in. The German names are aliases of the English
 * ones with equal values, so a switch over either set handles the same interval.
 */
namespace Galtania.Framework.Common.Date
{
    public enum DatePart
    {
        Second,
        Minute,
        Hour,
        Day,
        Week,
        Month,
        Quarter,
        Year,

        Stunde = Hour,
        Tag = Day,
        Woche = Week,
        Monat = Month,
        Quartal = Quarter,
        Jahr = Year
    }
}
