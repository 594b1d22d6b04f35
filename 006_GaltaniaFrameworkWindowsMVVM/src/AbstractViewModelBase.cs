/*
 * Common base for view models, adding nothing to the business-object base.
 */
namespace Galtania.Framework.Windows.MVVM {
	public abstract class AbstractViewModelBase : AbstractBusinessObjectBase {}
}
