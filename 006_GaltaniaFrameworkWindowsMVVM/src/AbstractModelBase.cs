/*
 * Base for model objects, sharing the business-object behaviour with view models.
 */
namespace Galtania.Framework.Windows.MVVM {
	public abstract class AbstractModelBase : AbstractBusinessObjectBase {}
}
