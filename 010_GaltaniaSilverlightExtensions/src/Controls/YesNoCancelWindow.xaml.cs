/*
 * Code-behind for a Telerik RadWindow dialog whose message and three button captions are
 * dependency properties, bound by element name in the XAML. Each button handler sets DialogResult
 * or leaves it alone, then closes the window, so the caller reads the choice after closing.
 */
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace Galtania.Silverlight.Extensions.Controls
{
    /// <summary>
    /// Interaction logic for YesNoCancelWindow.xaml
    /// </summary>
    public partial class YesNoCancelWindow : RadWindow
    {   
        #region Dependency Properties

        /// <summary>
        /// Typed object with no default and no change callback, so the ContentPresenter can show a
        /// string or any element.
        /// </summary>
        public static readonly DependencyProperty TextProperty
            = DependencyProperty.Register("Text", typeof(object), typeof(YesNoCancelWindow), new PropertyMetadata((PropertyChangedCallback)null));

        /// <summary>
        /// The caption defaults live in shared metadata; setting a caption on one window overrides
        /// it only for that instance.
        /// </summary>
        public static readonly DependencyProperty YesButtonContentProperty
            = DependencyProperty.Register("YesButtonContent", typeof(object), typeof(YesNoCancelWindow), new PropertyMetadata("Ja"));

        public static readonly DependencyProperty NoButtonContentProperty
            = DependencyProperty.Register("NoButtonContent", typeof(object), typeof(YesNoCancelWindow), new PropertyMetadata("Nein"));

        public static readonly DependencyProperty CancelButtonContentProperty
            = DependencyProperty.Register("CancelButtonContent", typeof(object), typeof(YesNoCancelWindow), new PropertyMetadata("Abbrechen"));

        #endregion

        public YesNoCancelWindow()
        {
            // Builds the buttons and wires their Click handlers to the methods below.
            InitializeComponent();
        }

        #region Properties

        public object Text
        {
            get { return GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public object YesButtonContent
        {
            get { return GetValue(YesButtonContentProperty); }
            set { SetValue(YesButtonContentProperty, value); }
        }

        public object NoButtonContent
        {
            get { return GetValue(NoButtonContentProperty); }
            set { SetValue(NoButtonContentProperty, value); }
        }

        public object CancelButtonContent
        {
            get { return GetValue(CancelButtonContentProperty); }
            set { SetValue(CancelButtonContentProperty, value); }
        }

        #endregion

        #region Events

        private void btnYes_Click(object sender, RoutedEventArgs e)
        {
            // Assigned before Close so the result is already set when the window closes.
            this.DialogResult = true;
            this.Close();
        }

        private void btnNo_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close(); 
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Cancel never assigns DialogResult, so this button yields neither true nor false.
            this.Close();
        }

        #endregion

    }
}
