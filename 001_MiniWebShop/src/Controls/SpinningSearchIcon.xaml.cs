/*
 * Turns the IsSpinning flag into calls that start or stop the looping rotation storyboard defined
 * in the markup resources, so callers only toggle the property.
 */
using System.Windows;
using System.Windows.Controls;

namespace MiniWebShop.Controls
{
    /// <summary>
    /// Interaction logic for SpinningSearchIcon.xaml
    /// </summary>
    public partial class SpinningSearchIcon : UserControl
    {
        /// <summary>
        /// No default value is given, so it starts false and the icon is still; the callback runs
        /// only on a real change, so setting true twice does not restart the rotation.
        /// </summary>
        public static readonly DependencyProperty IsSpinningProperty =
            DependencyProperty.Register("IsSpinning", typeof(bool), typeof(SpinningSearchIcon), new PropertyMetadata(IsSpinning_ValueChanged));
        public bool IsSpinning
        {
            get { return (bool)GetValue(IsSpinningProperty); }
            set { SetValue(IsSpinningProperty, value); }
        }

        private static void IsSpinning_ValueChanged(DependencyObject depO, DependencyPropertyChangedEventArgs depE)
        {
            SpinningSearchIcon ssIcon = (SpinningSearchIcon)depO;
            if ((bool)depE.NewValue)
                ssIcon.StartAnim();
            else
                ssIcon.StopAnim();
        }

        internal void StartAnim()
        {
            System.Windows.Media.Animation.Storyboard sb = this.Resources["searchAnim"] as System.Windows.Media.Animation.Storyboard;
            sb.Begin();
        }

        internal void StopAnim()
        {
            System.Windows.Media.Animation.Storyboard sb = this.Resources["searchAnim"] as System.Windows.Media.Animation.Storyboard;
            // Stopping removes the animated value, so the angle returns to 0 instead of freezing
            // mid-turn.
            sb.Stop();
        }

        public SpinningSearchIcon()
        {
            InitializeComponent();
        }
    }
}
