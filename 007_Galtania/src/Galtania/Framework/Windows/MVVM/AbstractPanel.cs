using System.Windows;
using System.Windows.Controls;

namespace Galtania.Framework.Windows.MVVM
{
    /// <summary>
    /// Represents the template for a user interface (UI) panel that has a view model.
    /// </summary>
    /// <typeparam name="TViewModel">The type of the view model for the panel. This must be a reference type.</typeparam>
    public class AbstractPanel<TViewModel> : UserControl where TViewModel : class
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
        /// Initializes a new instance of the <see cref="AbstractPanel{TViewModel}"/> class.
        /// </summary>
        protected AbstractPanel()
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
        /// Gets the view model of this panel.
        /// </summary>
        public TViewModel ViewModel
        {
            get { return (TViewModel)GetValue(ViewModelProperty); }
            private set { SetValue(ViewModelPropertyKey, value); }
        }
        private static void OnViewModelChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            ((AbstractPanel<TViewModel>)o).OnViewModelChanged((TViewModel)e.OldValue, (TViewModel)e.NewValue);
        }
        protected virtual void OnViewModelChanged(TViewModel oldValue, TViewModel newValue)
        {
        }
        static AbstractPanel()
        {
            ViewModelPropertyKey = DependencyProperty.RegisterReadOnly(nameof(ViewModel), typeof(TViewModel), typeof(AbstractPanel<TViewModel>), new PropertyMetadata(null, OnViewModelChanged));
            ViewModelProperty = ViewModelPropertyKey.DependencyProperty;
        }
    }
}
