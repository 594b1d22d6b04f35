/*
 * Dialog content for a feedback form whose data lives in a FeedbackContainer exposed as a
 * dependency property, so XAML can bind to it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Galtania.SLFramework.Windows.Dialogs;
using MiniWebShop.BusinessObjects;

namespace MiniWebShop.Controls
{
    public partial class ApoFeedbackForm : OKCancelDialogContent
    {
        #region Properties

        public FeedbackContainer Feedback
        {
            get { return (FeedbackContainer)GetValue(FeedbackProperty); }
            set { SetValue(FeedbackProperty, value); }
        }

        // Using a DependencyProperty as the backing store for Feedback.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty FeedbackProperty =
            DependencyProperty.Register("Feedback", typeof(FeedbackContainer), typeof(ApoFeedbackForm), null);

        #endregion

        #region Constructors

        public ApoFeedbackForm()
        {
            // Created before InitializeComponent so the container already exists when the XAML
            // bindings are set up.
            Feedback = new FeedbackContainer();

            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// Pushes each keystroke into the bound source at once instead of waiting for the default
        /// update on lost focus. The sender must be a TextBox with a binding on Text.
        /// </summary>
        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            (sender as TextBox).GetBindingExpression(TextBox.TextProperty).UpdateSource();
        }

    }
}
