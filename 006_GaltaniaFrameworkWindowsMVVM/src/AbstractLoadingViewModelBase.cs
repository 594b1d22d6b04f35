/*
 * Setting IsLoading true increments a counter and false decrements it, ignored at zero, so it
 * notifies only when the count goes from 0 to 1 or from 1 to 0.
 */
namespace Galtania.Framework.Windows.MVVM {
	public abstract class AbstractLoadingViewModelBase : AbstractViewModelBase {
		private int _LoadingCounter;
		public bool IsLoading {
			get {
				return this._LoadingCounter > 0;
			}
			protected set {
				if (value) {
					this._LoadingCounter++;
					if (this._LoadingCounter == 1) {
						this.OnPropertyChanged(nameof(this.IsLoading));
					}
				} else if (this._LoadingCounter > 0) {
					this._LoadingCounter--;
					if (this._LoadingCounter == 0) {
						this.OnPropertyChanged(nameof(this.IsLoading));
					}
				}
			}
		}
	}
}
