using System.Windows;
using System.Windows.Controls;

namespace Galtania.Framework.Windows.MVVM
{
    /// <summary>
    /// Represents the template for a user interface (UI) window that has a view model.
    /// </summary>
    /// <typeparam name="TViewModel">The type of the view model for the window. This must be a reference type.</typeparam>
    public abstract class AbstractWindow<TViewModel> : Window where TViewModel : class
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
        /// Initializes a new instance of the <see cref="AbstractWindow{TViewModel}"/> class.
        /// </summary>
        protected AbstractWindow()
        {
            Loaded += View_Loaded;
            Unloaded += View_Unloaded;
        }
        private void View_Loaded(object sender, RoutedEventArgs e)
        {
            ViewModel = (TViewModel)DataContext;
            DataContextChanged += View_DataContextChanged;
            OnLoaded();
        }
        protected virtual void OnLoaded()
        {
            if (ViewModel is IActivatable activatable) activatable.IsActive = true;
        }
        private void View_Unloaded(object sender, RoutedEventArgs e)
        {
            DataContextChanged -= View_DataContextChanged;
            OnUnloaded();
            ViewModel = null;
        }
        protected virtual void OnUnloaded()
        {
            if (ViewModel is IActivatable activatable) activatable.IsActive = false;
        }
        private void View_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            ViewModel = e.NewValue as TViewModel;
        }
        /// <summary>
        /// Gets the view model of this window.
        /// </summary>
        public TViewModel ViewModel
        {
            get { return (TViewModel)GetValue(ViewModelProperty); }
            private set { SetValue(ViewModelPropertyKey, value); }
        }
        private static void OnViewModelChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            ((AbstractWindow<TViewModel>)o).OnViewModelChanged((TViewModel)e.OldValue, (TViewModel)e.NewValue);
        }
        protected virtual void OnViewModelChanged(TViewModel oldValue, TViewModel newValue)
        {
        }
        static AbstractWindow()
        {
            ViewModelPropertyKey = DependencyProperty.RegisterReadOnly(nameof(ViewModel), typeof(TViewModel), typeof(AbstractWindow<TViewModel>), new PropertyMetadata(null, OnViewModelChanged));
            ViewModelProperty = ViewModelPropertyKey.DependencyProperty;
        }
    }
}
