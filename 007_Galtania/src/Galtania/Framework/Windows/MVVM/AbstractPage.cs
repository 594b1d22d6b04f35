using System.Windows;
using System.Windows.Controls;

namespace Galtania.Framework.Windows.MVVM
{
    /// <summary>
    /// Represents the template for a user interface (UI) page that has a view model.
    /// </summary>
    /// <typeparam name="TViewModel">The type of the view model for the page. This must be a reference type.</typeparam>
    public class AbstractPage<TViewModel> : Page where TViewModel : class
    {
        /// <summary>
        /// Identifies the <see cref="ViewModel"/> dependency property.
        /// </summary>
        private static readonly DependencyPropertyKey ViewModelPropertyKey;
        /// <summary>
        /// Identifies the <see cref="ViewModel"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ViewModelProperty;
        /// <summary>
        /// Initializes a new instance of the <see cref="AbstractPage{TViewModel}"/> class.
        /// </summary>
        protected AbstractPage()
        {
            Loaded += View_Loaded;
            Unloaded += View_Unloaded;
        }
        private void View_Loaded(object sender, RoutedEventArgs e)
        {
            ViewModel = DataContext as TViewModel;
            DataContextChanged += View_DataContextChanged;
            OnLoaded();
        }
        protected virtual void OnLoaded()
        {
        }
        private void View_Unloaded(object sender, RoutedEventArgs e)
        {
            DataContextChanged -= View_DataContextChanged;
            OnUnloaded();
            ViewModel = null;
        }
        protected virtual void OnUnloaded()
        {
        }
        private void View_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            ViewModel = e.NewValue as TViewModel;
        }
        /// <summary>
        /// Gets the view model of this page.
        /// </summary>
        public TViewModel ViewModel
        {
            get { return (TViewModel)GetValue(ViewModelProperty); }
            private set { SetValue(ViewModelPropertyKey, value); }
        }
        private static void OnViewModelChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            ((AbstractPage<TViewModel>)o).OnViewModelChanged((TViewModel)e.OldValue, (TViewModel)e.NewValue);
        }
        protected virtual void OnViewModelChanged(TViewModel oldValue, TViewModel newValue)
        {
        }
        static AbstractPage()
        {
            ViewModelPropertyKey = DependencyProperty.RegisterReadOnly(nameof(ViewModel), typeof(TViewModel), typeof(AbstractPage<TViewModel>), new PropertyMetadata(null, OnViewModelChanged));
            ViewModelProperty = ViewModelPropertyKey.DependencyProperty;
        }
    }
}
