/*
 * Edits the selected patient while an edit session stays open on it, so Undo can revert to the
 * last saved state and Save can send the patient to the shop web service. Selecting a patient
 * cancels the session on the previous one and begins one on the new one. The busy flag drives the
 * status bar's loading indicator. Every change to the selection or the busy state re-evaluates
 * both commands.
 */
using System.Windows.Media;
using Galtania.Framework.Windows.MVVM;
using Galtania.Framework.Windows.MVVM.Commands;

namespace MiniWebShop.Pages.Einkauf.ViewModel
{
    public class PatientenEditpageViewModel : AbstractLoadingViewModelBase
    {
        // aktuelle ausgewählter Patient
        private ShopService.Patient _SelectedPatient;
        public ShopService.Patient SelectedPatient
        {
            get { return _SelectedPatient; }
            set
            {
                // EditZustand des vorhandenen Eintrags abschließen sofern vorhanden (sonst null)
                if (this._SelectedPatient != null)
                {
                    // Switching the selection cancels the previous patient's edit, which drops any
                    // unsaved changes to it.
                    this._SelectedPatient.CancelEdit();
                }

                this._SelectedPatient = value;

                // EditZustand des neuen Elements aktiveren
                if (this._SelectedPatient != null)
                {
                    this._SelectedPatient.BeginEdit();
                }

                // Commands neu überprüfen
                SetCommandsEnabled();

                // ganzes Objekt Upaten, da alle properties von der Datagrid benötigt werden
                this.OnPropertyChanged("SelectedPatient");
            }
        }

        // ist das Programm gerade beschäftigt (läd gerade)
        private bool _IsBusy;
        public bool IsBusy
        {
            get
            { return this._IsBusy; }
            set
            {
                this._IsBusy = value;
                // This runs on every set, even without a change, so each assignment starts or
                // stops the loading indicator.
                if (value)
                {
                    App.Current.StatusBar.StartLoading();
                }
                else
                {
                    App.Current.StatusBar.StopLoading();
                }
                // This calls SetCommandsEnabled, so the commands must exist before IsBusy or
                // SelectedPatient is first set. The constructor creates them before anything else.
                SetCommandsEnabled();
                this.OnPropertyChanged("IsBusy");
            }
        }

        #region Konstruktor
        public PatientenEditpageViewModel()
        {
            // Commands erstellen
            this.CreateCommands();
        }
        #endregion


        #region Eventhandler MDService Commands

        /// <summary>
        /// A result code of 0 means the patient was saved. Any other code is reported as an error,
        /// and the edit session stays open with the changes still in it.
        /// </summary>
        private void service_UpdatePatientCompleted(ShopService.UpdatePatientResponse response)
        {
            // auswerten ob Erfolg oder nicht

            if (response.Body.UpdatePatientResult == 0)
            {
                // erfolgreich gespeichert
                App.Current.StatusBar.SetStatusText("Änderungen wurden gespeichert");
                // EndEdit commits the saved values and BeginEdit opens a new session, so a later
                // Undo reverts only as far as this saved state.
                this.SelectedPatient.EndEdit();
                this.SelectedPatient.BeginEdit();
            }
            else
            {
                // Fehler aufgetreten
                App.Current.StatusBar.SetStatusText("Fehler beim Speichern der Patientendaten", Colors.Red);
            }
        }

        #endregion

        #region Commands/Input-Befehle

        public RelayCommand SavePatientCommand { get; private set; }
        public RelayCommand UndoPatientCommand { get; private set; }

        private void CreateCommands()
        {
            SavePatientCommand = new RelayCommand(this.saveCommand_Execute, this.saveCommand_CanExecute);
            UndoPatientCommand = new RelayCommand(this.undoCommand_Execute, this.undoCommand_CanExecute);
        }


        private void SetCommandsEnabled()
        {
            SavePatientCommand.RaiseCanExecuteChanged();
            UndoPatientCommand.RaiseCanExecuteChanged();
        }

        private async void saveCommand_Execute()
        {
            // busy setzen und appstates anpassen
            this.IsBusy = true;

            // SelectedPatient is read when the call runs. IsBusy is set before the call, so both
            // commands stay disabled until it returns, and it is reset after either outcome.
            var result = await ServiceFactory.Instance.CallWebservice(r => r.UpdatePatientAsync(SelectedPatient));
            if (result.IsSuccessful)
            {
                this.service_UpdatePatientCompleted(result.Data);
            }
            else
            {
                // Fehler aufgetreten
                App.Current.StatusBar.SetStatusText("Fehler beim Speichern der Patientendaten", Colors.Red);
            }

            // busy zurücksetzen und appstates anpassen
            this.IsBusy = false;
        }

        /// <summary>
        /// Saving needs a selected patient whose Error is null, and no call in progress.
        /// </summary>
        private bool saveCommand_CanExecute()
        {
            return !this.IsBusy && this.SelectedPatient != null && this.SelectedPatient.Error == null;
        }

        private void undoCommand_Execute()
        {
            // Zurück gehen in der editierung
            this.SelectedPatient.CancelEdit();
            // CancelEdit restores the values from the start of the session, and BeginEdit reopens
            // the session so that editing and further undos keep working.
            this.SelectedPatient.BeginEdit();
        }

        private bool undoCommand_CanExecute()
        {
            return !this.IsBusy && this.SelectedPatient != null;
        }
        #endregion
    }
}
