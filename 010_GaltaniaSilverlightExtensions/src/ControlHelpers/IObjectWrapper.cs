/*
 * Declares a holder exposing a single content object that can be read and replaced.
 */
namespace Galtania.Silverlight.Extensions.ControlHelpers
{
    public interface IObjectWrapper
    {
        object Content { get; set; }
    }
}
