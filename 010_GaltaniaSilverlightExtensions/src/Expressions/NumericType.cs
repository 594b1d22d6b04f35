/*
 * Enumerates numeric kinds from byte through decimal, plus a separate percentage kind.
 */
namespace Galtania.Silverlight.Extensions.Expressions
{
    public enum NumericType
    {
        Byte,
        Short,
        Int,
        Long,
        Float,
        Double,
        Decimal,
        Percentage
    }
}
