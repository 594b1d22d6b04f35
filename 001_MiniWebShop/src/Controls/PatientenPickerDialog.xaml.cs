/*
 * Lists the patients held by WSData.Instance, filters them by name as the user types, and lets the
 * user add, edit, delete or pick one. Patienten mirrors the shared list, and each replacement
 * resets FilteredPatienten, which the grid shows. SelectedPatient follows the grid selection and
 * drives CanDelete, which enables the remove button. Add and edit open PatientStammdatenDialog,
 * and all three changes go to the web service through ServiceFactory. Each completion handler
 * reads the returned result code: 0 updates the shared list or the status text, -2 logs the user
 * out, and any other value shows a red status message. Picking raises PatientSelectedByUser so the
 * host can read SelectedPatient.
 */
using MiniWebShop.Pages;
using MiniWebShop.Pages.Einkauf;
using MiniWebShop.ShopService;
using Galtania.SLFramework.Windows;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;




namespace MiniWebShop.Controls
{
    public partial class PatientenPickerDialog : UserControl
    {
        public PatientenPickerDialog()
        {
            InitializeComponent();

            // Takes the shared list now and, while loaded, reads it again whenever WSData raises
            // PatientenChanged, so the picker shows WSData's current collection.
            this.Patienten = WSData.Instance.Patienten;
            this.Loaded += (s, e) =>
            {
                this.Patienten = WSData.Instance.Patienten;
                WSData.Instance.PatientenChanged -= WSData_PatientenChanged;
                WSData.Instance.PatientenChanged += WSData_PatientenChanged;
            };
            this.Unloaded += (s, e) => WSData.Instance.PatientenChanged -= WSData_PatientenChanged;
        }


        #region DP-Properties

        /// <summary>
        /// Source list taken from WSData. Assigning the same collection instance again is no change
        /// to WPF, so PatientenChanged does not run in that case.
        /// </summary>
        public static readonly DependencyProperty PatientenProperty =
            DependencyProperty.Register("Patienten", typeof(IEnumerable<Patient>), typeof(PatientenPickerDialog), new PropertyMetadata(PatientenChanged));
        internal IEnumerable<Patient> Patienten
        {
            get { return (IEnumerable<Patient>)this.GetValue(PatientenProperty); }
            set { this.SetValue(PatientenProperty, value); }
        }


        /// <summary>
        /// Bound as ItemsSource of dgPatienten. It holds either the full list or a deferred Where
        /// query over the collection that was current at the last keystroke.
        /// </summary>
        public static readonly DependencyProperty FilteredPatientenProperty =
          DependencyProperty.Register("FilteredPatienten", typeof(IEnumerable<Patient>), typeof(PatientenPickerDialog));
        internal IEnumerable<Patient> FilteredPatienten
        {
            get { return (IEnumerable<Patient>)this.GetValue(FilteredPatientenProperty); }
            set { this.SetValue(FilteredPatientenProperty, value); }
        }

        /// <summary>
        /// Two-way bound to the grid's SelectedItem, so clicking a row sets it and the change
        /// callback keeps CanDelete in step.
        /// </summary>
        public static readonly DependencyProperty SelectedPatientProperty =
            DependencyProperty.Register("SelectedPatient", typeof(Patient), typeof(PatientenPickerDialog), new PropertyMetadata(SelectedPatientChanged));
        internal Patient SelectedPatient
        {
            get { return (Patient)this.GetValue(SelectedPatientProperty); } 
            set { this.SetValue(SelectedPatientProperty, value); }
        }

        public static readonly DependencyProperty CanDeleteProperty =
          DependencyProperty.Register("CanDelete", typeof(bool), typeof(PatientenPickerDialog));
        public bool CanDelete
        {
            get { return (bool)this.GetValue(CanDeleteProperty); }
            set { this.SetValue(CanDeleteProperty, value); }
        }
        /// <summary>
        /// CanDelete is true only while a Patient is selected; clearing the selection to null
        /// disables the remove button bound to it.
        /// </summary>
        public static void SelectedPatientChanged(DependencyObject depO, DependencyPropertyChangedEventArgs depE)
        {
            if (depO is PatientenPickerDialog dialog)
            {
                dialog.CanDelete = depE.NewValue is Patient;
            };
        }

        /// <summary>
        /// Shows the new source unfiltered; text already in the search box is not applied again
        /// until it changes.
        /// </summary>
        public static void PatientenChanged(DependencyObject depO, DependencyPropertyChangedEventArgs depE)
        {
            if (depO is PatientenPickerDialog dialog)
            {
                dialog.FilteredPatienten = depE.NewValue as IEnumerable<Patient>;
            };
        }


        /// <summary>
        /// Bound to the Auswählen button; with no metadata it starts at Visible, the default
        /// Visibility value.
        /// </summary>
        public static readonly DependencyProperty SelectButtonVisibilityProperty =
            DependencyProperty.Register("SelectButtonVisibility", typeof(Visibility), typeof(PatientenPickerDialog));

        public Visibility SelectButtonVisibility
        {
            get { return (Visibility)this.GetValue(SelectButtonVisibilityProperty); }
            set { this.SetValue(SelectButtonVisibilityProperty, value); }
        }


        /// <summary>
        /// Shows or hides the edit column. The default is true, and WPF does not call the change
        /// callback for a default value, so the column keeps its XAML state until the value first
        /// changes.
        /// </summary>
        public static readonly DependencyProperty EditButtonVisibilityProperty =
            DependencyProperty.Register("EditButtonVisibility", typeof(bool), typeof(PatientenPickerDialog), new PropertyMetadata(true, EditButtonVisibility_ValueChanged));
        public bool EditButtonVisibility
        {
            get { return (bool)this.GetValue(EditButtonVisibilityProperty); }
            set { this.SetValue(EditButtonVisibilityProperty, value); }
        }
        private static void EditButtonVisibility_ValueChanged(DependencyObject depO, DependencyPropertyChangedEventArgs depE)
        {
            var dialog = (PatientenPickerDialog)depO;

            // Columns[1] is colEdit because it is the second column declared in the XAML;
            // reordering the columns changes which column this hides.
            dialog.dgPatienten.Columns[1].IsVisible = (bool)depE.NewValue;
        }

        #endregion

        /// <summary>
        /// Starts with an empty delegate so it can be raised without a null check even when no host
        /// has subscribed.
        /// </summary>
        public event EventHandler PatientSelectedByUser = delegate { };
        private void OnPatientSelectedbyUser()
        {
            PatientSelectedByUser(this, EventArgs.Empty);   
        }

        #region Event Handlers

        private void WSData_PatientenChanged(object sender, EventArgs e)
        {
            Patienten = WSData.Instance.Patienten;
        }

        /// <summary>
        /// Sends a new patient to the service. On success the completion handler adds it to the
        /// shared list; on a failed call only the status bar shows the error.
        /// </summary>
        private async void WS_AddPatient(Patient patientToAdd)
        {
            // A client-side GUID fills ID for the request; on success it is replaced by the
            // server's generatedId.
            patientToAdd.ID = Guid.NewGuid().ToString();
            // Patients created without a preferred delivery method get AN_KUNDE_LIEFERN.
            if (!patientToAdd.WunschLieferArt.HasValue)
            {
                patientToAdd.WunschLieferArt = PatientWunschLieferart.AN_KUNDE_LIEFERN;
            }

            var result = await ServiceFactory.Instance.CallWebservice((service) => service.AddPatientAsync(patientToAdd));

            if (result.IsSuccessful)
            {
                WS_AddPatientCompleted(result.Data, patientToAdd);
            }
            else
            {
                App.Current.StatusBar.SetStatusText("Fehler: " + result.Error.Message, Colors.Red);
            }
        }

        /// <summary>
        /// Deletes on the server first; the local list changes only after the completion handler
        /// sees result 0.
        /// </summary>
        private async void WS_RemovePatient(Patient patientToRemove)
        {
            var result = await ServiceFactory.Instance.CallWebservice((service) => service.RemovePatientAsync(patientToRemove));

            if (result.IsSuccessful)
            {
                WS_RemovePatientCompleted(result.Data, patientToRemove);
            }
            else
            {
                App.Current.StatusBar.SetStatusText("Fehler beim Löschen eines Patienten: " + result.Error.Message, Colors.Red);
            }
        }

        /// <summary>
        /// Result codes: 0 means removed, -2 logs the user out, and any other value leaves the list
        /// unchanged and shows an error.
        /// </summary>
        private void WS_RemovePatientCompleted(RemovePatientResponse response, Patient patient)
        {
            if (response.Body.RemovePatientResult == 0)
            {
                // Removes the instance that was selected in the grid, which came from
                // WSData.Instance.Patienten through Patienten and FilteredPatienten.
                WSData.Instance.Patienten.Remove(patient);
            }
            else if (response.Body.RemovePatientResult == -2)
            {
                Page.Current.LogoutUser();
            }
            else
            {
                App.Current.StatusBar.SetStatusText("Fehler beim Entfernen des Patienten", Colors.Red);
            }

            App.Current.StatusBar.StopLoading();
        }

        private void WS_AddPatientCompleted(AddPatientResponse response, Patient patient)
        {
            if (response.Body.AddPatientResult == 0)
            {
                //Patient Root Level setzen
                // Overwrites the temporary GUID and fills Kundennummer from the server response.
                // It then sets the owner to the logged-in profile before the patient enters the
                // shared list.
                patient.ID = response.Body.generatedId;
                patient.Kundennummer = response.Body.generatedKundennumer;
                patient.FK_Owner = App.Current.User.Profile.Key;

                WSData.Instance.Patienten.Add(patient);
                // Sorts after the append so the new patient takes its sorted position in the list.
                WSData.Instance.SortPatienten();
            }
            else if (response.Body.AddPatientResult == -2)
            {
                Page.Current.LogoutUser();
            }
            else
            {
                App.Current.StatusBar.SetStatusText("Fehler beim Hinzufügen des Patienten.", Colors.Red);
            }

            App.Current.StatusBar.StopLoading();
        }

        /// <summary>
        /// Saves an edited patient while the status bar shows a saving message and the loading
        /// animation. StopLoading is reached on every path: in the failure branch here, or in the
        /// completion handler after a successful call.
        /// </summary>
        private async void WS_UpdatePatient(Patient p)
        {
            App.Current.StatusBar.SetStatusText("Änderungen werden gespeichert...");
            App.Current.StatusBar.StartLoading();

            var result = await ServiceFactory.Instance.CallWebservice((service) => service.UpdatePatientAsync(p));

            if (result.IsSuccessful)
            {
                WSCompl_UpdatePatient(result.Data);
            }
            else
            {
                App.Current.StatusBar.SetStatusText("Fehler beim Ändern eines Patienten: " + result.Error.Message, Colors.Red);
                App.Current.StatusBar.StopLoading();
            }
        }

        /// <summary>
        /// Result 0 reports the save, -2 logs the user out, and any other value shows a red
        /// message. Either way the patient object already holds the edits, because EndEdit ran
        /// before the call.
        /// </summary>
        private void WSCompl_UpdatePatient(UpdatePatientResponse response)
        {
            if (response.Body.UpdatePatientResult == 0)
            {
                App.Current.StatusBar.SetStatusText("Patient gespeichert.");
            }
            else if (response.Body.UpdatePatientResult == -2)
            {
                Page.Current.LogoutUser();
            }
            else
            {
                App.Current.StatusBar.SetStatusText("Fehler beim Laden der Lieferantenliste.", Colors.Red);
            }

            App.Current.StatusBar.StopLoading();
        }
        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            string search = ((TextBox)sender).Text;

            // Matches the search text case-insensitively anywhere in Vorname or Nachname, so "mei"
            // matches Nachname "Meier". An empty search matches every patient, because IndexOf of
            // an empty string returns 0. When Patienten is null the grid is left empty.
            FilteredPatienten = Patienten == null ? null : Patienten.Where(item => item.Vorname.IndexOf(search, StringComparison.OrdinalIgnoreCase) >= 0 || item.Nachname.IndexOf(search, StringComparison.OrdinalIgnoreCase) >= 0);
        }

        #endregion

        #region UI Event Handlers

        /// <summary>
        /// Creates an empty patient owned by the current profile and opens the master-data dialog
        /// on it. The patient reaches the service only when the dialog closes with Ok.
        /// </summary>
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            var dlg = new PatientStammdatenDialog();
            dlg.CurrentPatient = new Patient();
            // BeginEdit opens the edit before the dialog fills any field, so that on close EndEdit
            // (for Ok) or CancelEdit (otherwise) ends it.
            dlg.CurrentPatient.BeginEdit();
            dlg.CurrentPatient.FK_Owner = App.Current.User.Profile.Key;
            dlg.Closed += (dlgO, dlgeE) =>
            {
                if (dlgeE.DialogResult == DialogResults.Ok && dlg.CurrentPatient != null)
                {
                    dlg.CurrentPatient.EndEdit();
                    WS_AddPatient(dlg.CurrentPatient);
                }
                else
                {
                    dlg.CurrentPatient.CancelEdit();
                }
            };
            dlg.Show();
        }

        private void btnRemove_Click(object sender, RoutedEventArgs e)
        {
            // Does nothing without a selection; otherwise the delete goes straight to the service
            // without a confirmation prompt.
            if (SelectedPatient != null)
            {
                WS_RemovePatient(SelectedPatient);
            }
        }
        private void btnSelection_Click(object sender, RoutedEventArgs e)
        {
            // Only signals the host; the picked patient is read from SelectedPatient.
            OnPatientSelectedbyUser();
        }

        private void btnEditPatient_Click(object sender, RoutedEventArgs e)
        {
            // The clicked button's Tag is bound to its row's patient, so the dialog edits the very
            // object held in the shared list. Ok commits with EndEdit and sends it to the service,
            // and any other result calls CancelEdit.
            var editPatient = (sender as Button).Tag as Patient;

            if (editPatient != null)
            {
                editPatient.BeginEdit();

                var dlg = new PatientStammdatenDialog();
                dlg.CurrentPatient = editPatient;
                dlg.Closed += (dlgO, dlgeE) =>
                {
                     if (dlgeE.DialogResult == DialogResults.Ok)
                     {
                         dlg.CurrentPatient.EndEdit();
                         WS_UpdatePatient(dlg.CurrentPatient);
                     }
                     else
                     {
                         dlg.CurrentPatient.CancelEdit();
                     }
                };
                dlg.Show();
            }
        }

        #endregion
    }
}
