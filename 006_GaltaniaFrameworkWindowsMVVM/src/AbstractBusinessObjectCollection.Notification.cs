/*
 * The notification part of AbstractBusinessObjectCollection: every property notice goes through an
 * ActionProvider created on first use, whose deferral also suspends the collection's own notices.
 */
using System.ComponentModel;

namespace Galtania.Framework.Windows.MVVM {
	public abstract partial class AbstractBusinessObjectCollection<TItem> {
		protected ActionProvider ActionProvider {
			get {
				if (this._ActionProvider == null) {
					this._ActionProvider = new ActionProvider(e => base.OnPropertyChanged(e));
					this._ActionProvider.NotificationsSuspended += ActionProvider_NotificationsSuspended;
					this._ActionProvider.NotificationsResumed += ActionProvider_NotificationsResumed;
				}
				return this._ActionProvider;
			}
		}
		protected override void OnPropertyChanged(PropertyChangedEventArgs e) {
			if (this._ActionProvider != null) {
				this._ActionProvider.Notify(e);
			} else {
				ActionProvider.NotifyExternal(base.OnPropertyChanged, e);
			}
		}
	}
}
