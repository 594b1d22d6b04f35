/*
 * The main window that App.xaml starts; it hosts the Page.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Markup;

namespace MiniWebShop
{
    public partial class MainWindow : Window
    {
        static MainWindow()
        {
            // Bindings format by the element language, not by the thread culture; so every element
            // takes the German culture that App sets.
            LanguageProperty.OverrideMetadata(typeof(FrameworkElement), new FrameworkPropertyMetadata(XmlLanguage.GetLanguage(CultureInfo.CurrentCulture.IetfLanguageTag)));
        }

        public MainWindow()
        {
            InitializeComponent();
        }
    }
}
