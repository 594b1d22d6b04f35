/*
 * Holds one pharmacy user record in edit mode for a data form and sends every change back through
 * validation and command state. Assigning Model cancels any pending edit on the previous record,
 * moves the change handlers to the new one and starts a fresh edit. Changes on the user or its
 * profile refresh two error messages, and either message blocks saving. Switching the lock on asks
 * for a lock reason before it can be confirmed. Saving sends the record to the web service, then
 * commits and raises Commit; undo either drops a new record or rolls it back and raises Undo.
 */
using MiniWebShop.ShopService;
using Galtania.Framework.Windows.MVVM.Commands;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;

using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Data.DataForm;

namespace MiniWebShop.Pages.Verwaltung.ViewModels
{
	public class ApoProfileViewModel : INotifyPropertyChanged
	{
		private User _model;
		public User Model
		{
			get
			{
				return _model;
			}
			set
			{
				// Handlers sit on both the user and its Profile, so the old record must be
				// detached from both, or its changes would keep driving this view model.
				if (_model != null)
				{
					_model.CancelEdit();
					_model.PropertyChanged -= model_PropertyChanged;
					_model.Profile.PropertyChanged -= model_PropertyChanged;
				}

				_model = value;

				if (_model != null)
				{
					// WasLockedOut starts from the loaded lock state, and any lock reason from a
					// previous record is cleared below on every assignment, including null.
					_model.WasLockedOut = _model.IsLockedOut;
					_model.BeginEdit();
					_model.PropertyChanged += model_PropertyChanged;
					_model.Profile.PropertyChanged += model_PropertyChanged;
					// The messages are copied here so HasZugangsdatenErrors and
					// HasStammdatenErrors match the new record before any field is touched.
					ZugangsErrorsMeldung = _model.ZugangsErrorsMeldung;
					StammdatenErrorsMeldung = _model.StammdatenErrorsMeldung;
				}

				LockReason = null;
				NeedLockReason = false;
				UpdateCommandsEnabled();
				NotifyPropertyChanged("Model");
			}
		}
		public RelayCommand SaveCommand { get; private set; }
		public RelayCommand UndoCommand { get; private set; }
		public RelayCommand UnlockCommand { get; private set; }
		public RelayCommand SaveLockReasonCommand { get; private set; }
		public RelayCommand UndoLockReasonCommand { get; private set; }
		public RelayCommand TestZugangCommand { get; private set; }
		public RelayCommand CopyToClipboardCommand { get; private set; }
		/// <summary>
		/// Sent along with the save; changing it re-checks SaveLockReasonCommand, which needs a
		/// non-empty reason.
		/// </summary>
		private string _LockReason;
		public string LockReason
		{
			get
			{
				return _LockReason;
			}
			set
			{
				_LockReason = value;
				NotifyPropertyChanged("LockReason");
				UpdateCommandsEnabled();
			}
		}
		/// <summary>
		/// Set when the user switches IsLockedOut on, and cleared when the reason is confirmed or
		/// the lock is withdrawn.
		/// </summary>
		private bool _NeedLockReason;
		public bool NeedLockReason
		{
			get
			{
				return _NeedLockReason;
			}
			set
			{
				_NeedLockReason = value;
				UpdateCommandsEnabled();
				NotifyPropertyChanged("NeedLockReason");
			}
		}
		private bool _IsNew;
		public bool IsNew
		{
			get
			{
				return _IsNew;
			}
			set
			{
				_IsNew = value;
				// Switching IsNew also switches the data form mode for the username field between
				// Edit and AddNew.
				CanEditUsername = value ? RadDataFormMode.Edit : RadDataFormMode.AddNew;
				UpdateCommandsEnabled();
				NotifyPropertyChanged("IsNew");
			}
		}
		private RadDataFormMode _CanEditUsername;
		public RadDataFormMode CanEditUsername
		{
			get
			{
				return _CanEditUsername;
			}
			set
			{
				_CanEditUsername = value;
				UpdateCommandsEnabled();
				NotifyPropertyChanged("CanEditUsername");
			}
		}
		public IEnumerable<String> Anreden { get; private set; }
		public IEnumerable<WWSys> Warenwirtschaften { get; private set; }
		/// <summary>
		/// Stays null until the load started in the constructor succeeds; the setter notifies, so
		/// bound lists fill in late.
		/// </summary>
		private IEnumerable<Geschaeftsstelle> _Geschäftsstellen;
		public IEnumerable<Geschaeftsstelle> Geschäftsstellen
		{
			get
			{
				return _Geschäftsstellen;
			}
			private set
			{
				_Geschäftsstellen = value;
				NotifyPropertyChanged("Geschäftsstellen");
			}
		}
		private bool _IsSaving;
		public bool IsSaving
		{
			get
			{
				return _IsSaving;
			}
			private set
			{
				_IsSaving = value;
				UpdateCommandsEnabled();
				NotifyPropertyChanged("IsSaving");
			}
		}
		/// <summary>
		/// Starting with empty delegates lets Commit and Undo be raised without a null check.
		/// </summary>
		public event EventHandler Commit = delegate { };
		public event EventHandler Undo = delegate { };

		public ApoProfileViewModel()
		{
			CreateCommands();

			CanEditUsername = RadDataFormMode.AddNew;
			Anreden = new String[] { "Firma", "Herr", "Frau" };
			Warenwirtschaften = new WWSys[] { WWSys.A3000, WWSys.S3000, WWSys.Unbekannt };

			LoadGeschäftsstellen();
		}

		/// <summary>
		/// The parameterless constructor runs first, so the commands exist before the Model setter
		/// calls UpdateCommandsEnabled; model must not be null, since its messages are read
		/// directly.
		/// </summary>
		public ApoProfileViewModel(User model)
			: this()
		{
			Model = model;
			ZugangsErrorsMeldung = model.ZugangsErrorsMeldung;
			StammdatenErrorsMeldung = model.StammdatenErrorsMeldung;
		}

		private void service_GetGeschaeftsstellenCompleted(GetGeschaeftsstellenResponse response)
		{
			// Only result code 0 is accepted; any other code leaves the list as it was and shows
			// no message.
			if (response.Body.GetGeschaeftsstellenResult == 0)
			{
				Geschäftsstellen = response.Body.geschaeftsstellen;
			}
		}

		/// <summary>
		/// Started from the constructor without being awaited, so the view model is usable before
		/// the offices arrive; a failed call only writes to the status bar.
		/// </summary>
		private async void LoadGeschäftsstellen()
		{
			var result = await ServiceFactory.Instance.CallWebservice<GetGeschaeftsstellenResponse>(async (service) => await service.GetGeschaeftsstellenAsync());

			if (result.IsSuccessful)
			{
				service_GetGeschaeftsstellenCompleted(result.Data);
			}
			else
			{
				App.Current.StatusBar.SetStatusText("Fehler: " + result.Error.Message, Colors.Red);
			}
		}

		private void CreateCommands()
		{
			SaveCommand = new RelayCommand(saveCommand_Execute, saveCommand_CanExecute);
			UndoCommand = new RelayCommand(undoCommand_Execute, undoCommand_CanExecute);
			UnlockCommand = new RelayCommand(unlockCommand_Execute, unlockCommand_CanExecute);
			SaveLockReasonCommand = new RelayCommand(saveLockReasonCommand_Execute, saveLockReasonCommand_CanExecute);
			UndoLockReasonCommand = new RelayCommand(undoLockReasonCommand_Execute);
			TestZugangCommand = new RelayCommand(testZugangCommand_Execute);
			CopyToClipboardCommand = new RelayCommand(copyToClipboardCommand_Execute, copyToClipboardCommand_CanExecute);
		}

		private void copyToClipboardCommand_Execute()
		{
			Clipboard.SetText(Model.ClipboardSerialize());
		}

		private bool copyToClipboardCommand_CanExecute()
		{
			return Model != null;
		}

		/// <summary>
		/// Called after every state change that one of these CanExecute checks reads.
		/// </summary>
		private void UpdateCommandsEnabled()
		{
			SaveCommand.RaiseCanExecuteChanged();
			UndoCommand.RaiseCanExecuteChanged();
			UnlockCommand.RaiseCanExecuteChanged();
			SaveLockReasonCommand.RaiseCanExecuteChanged();
			CopyToClipboardCommand.RaiseCanExecuteChanged();
		}

		public bool HasZugangsdatenErrors
		{
			get
			{
				return !String.IsNullOrWhiteSpace(ZugangsErrorsMeldung);
			}
		}
		public bool HasStammdatenErrors
		{
			get
			{
				return !String.IsNullOrWhiteSpace(StammdatenErrorsMeldung);
			}
		}
		private string _StammdatenErrorsMeldung;
		public string StammdatenErrorsMeldung
		{
			get
			{
				return _StammdatenErrorsMeldung;
			}
			set
			{
				_StammdatenErrorsMeldung = value;
				NotifyPropertyChanged("StammdatenErrorsMeldung");
				NotifyPropertyChanged("HasStammdatenErrors");
			}
		}
		private string _ZugangsErrorsMeldung;
		public string ZugangsErrorsMeldung
		{
			get
			{
				return _ZugangsErrorsMeldung;
			}
			set
			{
				_ZugangsErrorsMeldung = value;
				NotifyPropertyChanged("ZugangsErrorsMeldung");
				NotifyPropertyChanged("HasZugangsdatenErrors");
			}
		}

		/// <summary>
		/// Profile changes arrive here too. Example: ticking IsLockedOut on clears any earlier
		/// reason and sets NeedLockReason, and SaveLockReasonCommand becomes enabled once a reason
		/// is typed. Clearing IsTemporarilyLocked sets WasLockedOut, so the next save sends no
		/// password.
		/// </summary>
		private void model_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName.Equals("IsLockedOut") && Model.IsLockedOut)
			{
				LockReason = null;
				NeedLockReason = true;
			}
			else if (e.PropertyName.Equals("IsTemporarilyLocked") && !Model.IsTemporarilyLocked)
			{
				Model.WasLockedOut = true;
			}
			else if (e.PropertyName.Equals("Password") || e.PropertyName.Equals("EMail") || e.PropertyName.Equals("Name") || e.PropertyName.Equals("XmlEmail") || e.PropertyName.Equals("IsUsingWcfInterface") || e.PropertyName.Equals("IstTestzugang") || e.PropertyName.Equals("AnfangTestphase") || e.PropertyName.Equals("EndeTestphase") || e.PropertyName.Equals("Installationsdatum") || e.PropertyName.Equals("Kuendigungssdatum"))
			{
				ZugangsErrorsMeldung = Model.ZugangsErrorsMeldung;
			}
			else if (e.PropertyName.Equals("Anrede") || e.PropertyName.Equals("Vorname") || e.PropertyName.Equals("Nachname") || e.PropertyName.Equals("Strasse") || e.PropertyName.Equals("Plz") || e.PropertyName.Equals("Ort") || e.PropertyName.Equals("Geschaeftsstelle") || e.PropertyName.Equals("Warenwirtschaft") || e.PropertyName.Equals("Kommentar"))
			{
				StammdatenErrorsMeldung = Model.StammdatenErrorsMeldung;
			}

			// Raised on every change, so bindings on nested Model paths refresh.
			NotifyPropertyChanged("Model");
			UpdateCommandsEnabled();
		}

		private void unlockCommand_Execute()
		{
			Model.WasLockedOut = true;
			// This assignment also runs model_PropertyChanged, which sets WasLockedOut again.
			Model.IsTemporarilyLocked = false;
		}

		private bool unlockCommand_CanExecute()
		{
			return Model != null && !IsSaving && Model.IsTemporarilyLocked;
		}

		private void saveLockReasonCommand_Execute()
		{
			NeedLockReason = false;
		}

		/// <summary>
		/// Withdraws a lock switched on in this session: the reason and both lock flags are reset.
		/// </summary>
		private void undoLockReasonCommand_Execute()
		{
			NeedLockReason = false;
			LockReason = null;
			Model.IsLockedOut = false;
			Model.WasLockedOut = false;
		}

		private bool saveLockReasonCommand_CanExecute()
		{
			return NeedLockReason && !String.IsNullOrEmpty(LockReason);
		}

		/// <summary>
		/// While IsSaving is true, save, undo and unlock stay disabled, so a second save cannot
		/// start. The profile email is copied from the user before sending. The password is sent
		/// only while WasLockedOut is false; otherwise null is passed.
		/// </summary>
		private async void saveCommand_Execute()
		{
			IsSaving = true;

			Model.Profile.Email = Model.EMail;
			var result = await ServiceFactory.Instance.CallWebservice<UpdateApothekenUserResponse>(async (service) => await service.UpdateApothekenUserAsync(Model, Model.WasLockedOut ? null : Model.Password, LockReason));

			if (result.IsSuccessful)
			{
				service_UpdateApothekenUserCompleted(result.Data);
			}
			else
			{
				App.Current.StatusBar.SetStatusText("Fehler beim Speichern der Apothekendaten", Colors.Red);
				// A failed call resets IsSaving here; a completed call resets it in
				// service_UpdateApothekenUserCompleted.
				IsSaving = false;
			}
		}

		private void testZugangCommand_Execute()
		{
			Model.Profile.NotifyInstallationsdatumChanged();
		}

		private void service_UpdateApothekenUserCompleted(UpdateApothekenUserResponse response)
		{
			if (response.Body.UpdateApothekenUserResult == 0)
			{
				// EndEdit before Commit makes the saved values final, and the new BeginEdit makes
				// them the point that undo returns to.
				Model.EndEdit();
				Commit(this, EventArgs.Empty);
				Model.BeginEdit();

				if (IsNew)
				{
					App.Current.StatusBar.SetStatusText("Apotheke neu angelegt.");
					// A new record counts as an existing one after its first successful save,
					// which also switches the username field mode.
					IsNew = false;
				}
				else
				{
					App.Current.StatusBar.SetStatusText("Änderungen gespeichert");
				}
			}
			else if (response.Body.UpdateApothekenUserResult == -2)
			{
				Page.Current.LogoutUser();
			}
			else if (response.Body.UpdateApothekenUserResult == -24)
			{
				Page.Current.ShowMessageBox("Benutzername bereits vergeben", "Der gewünschte Benutzername ist bereits vergeben.");
				App.Current.StatusBar.SetStatusText("Der gewünschte Benutzername ist bereits vergeben.", Colors.Orange);
			}
			else
			{
				App.Current.StatusBar.SetStatusText("Fehler beim Speichern der Apothekendaten", Colors.Red);
			}

			IsSaving = false;
		}

		private bool saveCommand_CanExecute()
		{
			// A non-blank error message in either group blocks saving.
			return
				Model != null &&
				!IsSaving &&
				!HasStammdatenErrors &&
				!HasZugangsdatenErrors;
		}

		/// <summary>
		/// A new record has nothing to roll back to, so it is dropped and all commands that check
		/// Model disable. Otherwise the edit is cancelled and restarted from the state of the last
		/// BeginEdit.
		/// </summary>
		private void undoCommand_Execute()
		{
			if (IsNew)
			{
				Model = null;
			}
			else
			{
				NeedLockReason = false;
				Model.CancelEdit();
				Model.BeginEdit();
			}

			Undo(this, EventArgs.Empty);
		}

		private bool undoCommand_CanExecute()
		{
			return Model != null && !IsSaving;
		}

		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Copying nothing, this raises PropertyChanged only when at least one handler is attached.
		/// </summary>
		private void NotifyPropertyChanged(String info)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(info));
			}
		}
	}
}
