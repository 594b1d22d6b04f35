/*
 * A clickable tick box for the prescription form: each left-button release over the control flips
 * IsChecked. RezeptFormpartsVisibility switches the root between a white background and none. It
 * declares its own form properties instead of deriving from RezeptBase.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.CodeDom.Compiler;

namespace MiniWebShop.Controls.RezeptViews
    {
    public partial class RezeptCheckBox : UserControl
        {
        public static readonly DependencyProperty
                RezeptFormpartsVisibilityProperty = DependencyProperty.Register(
                "RezeptFormpartsVisibility", typeof(Visibility), typeof(RezeptCheckBox),
                new PropertyMetadata(RezeptFormpartsVisibilityProperty_ValueChanged));

        public Visibility RezeptFormpartsVisibility
            {
            get { return (Visibility)GetValue(RezeptFormpartsVisibilityProperty); }
            set { SetValue(RezeptFormpartsVisibilityProperty, value); }
            }

        public static readonly DependencyProperty WatermarkProperty = DependencyProperty.Register(
                "Watermark", typeof(string), typeof(RezeptCheckBox), null);

        public string Watermark
            {
            get { return (string)GetValue(WatermarkProperty); }
            set { SetValue(WatermarkProperty, value); }
            }

        public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register(
                "IsChecked", typeof(bool), typeof(RezeptCheckBox), null);

        public bool IsChecked
            {
            get { return (bool)GetValue(IsCheckedProperty); }
            set { SetValue(IsCheckedProperty, value); }
            }

        public RezeptCheckBox()
            {
            InitializeComponent();
            // Pointing the inner root at the control itself lets the XAML bind to IsChecked and
            // Watermark. The control's own DataContext stays free for whoever hosts it.
            LayoutRoot.DataContext = this;
            }

        private void userControl_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
            {
            IsChecked = !IsChecked;
            }

        /// <summary>
        /// Runs only when the value changes, not for the default. Until RezeptFormpartsVisibility
        /// first differs from Visible, LayoutRoot keeps the background its XAML gives it.
        /// </summary>
        private static void RezeptFormpartsVisibilityProperty_ValueChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
            {
            RezeptCheckBox rzp = (RezeptCheckBox)o;
            if (rzp.RezeptFormpartsVisibility == Visibility.Visible)
                rzp.LayoutRoot.Background = new SolidColorBrush(Colors.White);
            else
                rzp.LayoutRoot.Background = null;
            }

        }
    }
