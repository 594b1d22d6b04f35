/*
 * One mapping of ObjectToObjectConverter: First is the source value, Second the value shown for it.
 */
namespace Galtania.Framework.Windows.MVVM.Converters
{
    public class ObjectPair
    {
        public object First { get; set; }

        public object Second { get; set; }
    }
}
