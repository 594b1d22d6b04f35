/*
 * Shows a delivery-address view with a Patient dependency property and a derived HasPatient flag,
 * and passes the reset button's click on to subscribers through ResetPatientRequested instead of
 * clearing Patient itself.
 */
using MiniWebShop.ShopService;
using System;
using System.Windows;
using System.Windows.Controls;

namespace MiniWebShop
{
    /// <summary>
    /// Interaction logic for LieferadresseView.xaml
    /// </summary>
    public partial class LieferadresseView : UserControl
    {
        /// <summary>
        /// The change callback on Patient keeps this flag in step, so bindings can react to whether
        /// a patient is present.
        /// </summary>
        public static readonly DependencyProperty HasPatientProperty = DependencyProperty.Register("HasPatient", typeof(bool), typeof(LieferadresseView));
        public bool HasPatient
        {
            get { return (bool)GetValue(HasPatientProperty); }
            set { SetValue(HasPatientProperty, value); }
        }

        public static readonly DependencyProperty PatientProperty = DependencyProperty.Register("Patient", typeof(Patient), typeof(LieferadresseView), new PropertyMetadata(onPatientChanged));
        public Patient Patient
        {
            get { return (Patient)GetValue(PatientProperty); }
            set { SetValue(PatientProperty, value); }
        }

        private static void onPatientChanged(DependencyObject depO, DependencyPropertyChangedEventArgs depE)
        {
            var sender = depO as LieferadresseView;
            // Any non-null patient gives true, and setting Patient back to null gives false.
            sender.HasPatient = depE.NewValue != null;
        }

        /// <summary>
        /// Starts with an empty handler, so raising it needs no null check when nothing is
        /// subscribed.
        /// </summary>
        public event EventHandler ResetPatientRequested = (a, b) => { };

        public LieferadresseView()
        {
            InitializeComponent();
        }

        private void btnReset_Click(object sender, RoutedEventArgs e)
        {
            this.ResetPatientRequested(this, EventArgs.Empty);
        }
    }
}
