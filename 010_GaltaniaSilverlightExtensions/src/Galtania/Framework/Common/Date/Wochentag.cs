/*
 * The days of the week in German, Monday first (DayOfWeekConverter maps them to and from
 * System.DayOfWeek).
 */
namespace Galtania.Framework.Common.Date
{
    public enum Wochentag
    {
        Montag,
        Dienstag,
        Mittwoch,
        Donnerstag,
        Freitag,
        Samstag,
        Sonntag
    }
}
