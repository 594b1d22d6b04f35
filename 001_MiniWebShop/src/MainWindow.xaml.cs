/*
 * The main window that App.xaml starts; it hosts the Page.
 */
using System.Windows;

namespace MiniWebShop
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }
    }
}
