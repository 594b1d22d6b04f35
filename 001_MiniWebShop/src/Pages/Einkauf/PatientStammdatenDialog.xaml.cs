/*
 * Enables this dialog only while a patient is set and keeps it subscribed to that patient's
 * PropertyChanged event. Each property change of the patient runs Validate, which sets the OK
 * button state from the patient's Error value.
 */
namespace MiniWebShop.Pages.Einkauf {
    using System;
    using System.ComponentModel;
    using MiniWebShop;
    using Galtania.SLFramework.Windows.Dialogs;
    using System.Windows;

    /// <summary>
    /// Interaction logic for PatientStammdatenDialog.xaml
    /// </summary>
    public partial class PatientStammdatenDialog : OKCancelDialogContent {

        #region dependency Properties

        /// <summary>
        /// Registered with a change callback, so every assignment, including null, moves the event
        /// subscription from the old patient to the new one.
        /// </summary>
        public static readonly DependencyProperty CurrentPatientProperty = DependencyProperty.Register(
            nameof(CurrentPatient),
            typeof(ShopService.Patient),
            typeof(PatientStammdatenDialog),
            new PropertyMetadata(CurrentPatient_ValueChanged));

        public ShopService.Patient CurrentPatient {
            get => (ShopService.Patient)this.GetValue(PatientStammdatenDialog.CurrentPatientProperty);
            set { this.SetValue(PatientStammdatenDialog.CurrentPatientProperty, value); }
        }

        private static void CurrentPatient_ValueChanged(DependencyObject depO, DependencyPropertyChangedEventArgs depE) {

            var sender = (PatientStammdatenDialog)depO;

            // wenn der Kunde fehlt, deaktivieren wir alles
            sender.IsEnabled = depE.NewValue is ShopService.Patient;

            // Detaching first stops a replaced patient from still running Validate on this dialog.
            if(depE.OldValue is ShopService.Patient oldCustomer) {
                oldCustomer.PropertyChanged -= sender.CurrentPatient_propertyChanged;
            }
            
            if(depE.NewValue is ShopService.Patient newCustomer) {
                newCustomer.PropertyChanged += sender.CurrentPatient_propertyChanged;
            }

            sender.Validate();
            
        }

        #endregion dependency Properties

        public PatientStammdatenDialog() {
            InitializeComponent();
        }

        private void Validate() {
            // OK stays disabled for a null patient and for any non-null Error.
            this.IsOKButtonEnabled = CurrentPatient != null && CurrentPatient.Error == null;
        }

        /// <summary>
        /// The handler ignores which property changed, so any change re-checks the whole patient.
        /// </summary>
        private void CurrentPatient_propertyChanged(Object sender, PropertyChangedEventArgs e) {
            this.Validate();
        }

    }
}
