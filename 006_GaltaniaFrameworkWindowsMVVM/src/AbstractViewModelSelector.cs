/*
 * Holds the active child view model and raises a change notification on every assignment, even of
 * the same instance.
 */
namespace Galtania.Framework.Windows.MVVM {
	public class AbstractViewModelSelector<TViewModel> : AbstractViewModelBase where TViewModel : AbstractViewModelBase {
		private TViewModel _ActiveViewModel;
		public AbstractViewModelSelector() {}
		public TViewModel ActiveViewModel {
			get { return _ActiveViewModel; }
			set {
				this._ActiveViewModel = value;
				this.OnPropertyChanged(nameof(this.ActiveViewModel));
			}
		}
	}
}
