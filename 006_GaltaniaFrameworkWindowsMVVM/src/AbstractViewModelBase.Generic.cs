/*
 * View model that wraps a model fixed at construction and exposes it through a getter-only
 * property.
 */
namespace Galtania.Framework.Windows.MVVM {
	public abstract class AbstractViewModelBase<T> : AbstractViewModelBase {
		private readonly T _Model;
		protected AbstractViewModelBase(T model) {
			_Model = model;
		}
		public T Model {
			get { return _Model; }
		}
	}
}
