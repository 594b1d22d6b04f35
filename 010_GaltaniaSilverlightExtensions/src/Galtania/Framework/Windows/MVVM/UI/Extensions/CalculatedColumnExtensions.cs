/*
 * Attached data of calculated columns: the grid's user hands in the ICalculatedColumnProvider of a
 * grid (in XAML or code), and every column built from a formula carries its CalculatedColumnInfo.
 * Without a provider the grid offers no "Spalte hinzufügen".
 */
using System.Windows;
using Galtania.Silverlight.Extensions.TypeExtensions;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace Galtania.Framework.Windows.MVVM.UI.Extensions
{
    public static class CalculatedColumnExtensions
    {
        public static readonly DependencyProperty ProviderProperty = DependencyProperty.RegisterAttached(
            "Provider", typeof(ICalculatedColumnProvider), typeof(CalculatedColumnExtensions), new PropertyMetadata(null));

        public static ICalculatedColumnProvider GetProvider(this GridViewDataControl dataControl)
        {
            return (ICalculatedColumnProvider)dataControl.GetValue(ProviderProperty);
        }

        public static void SetProvider(this GridViewDataControl dataControl, ICalculatedColumnProvider value)
        {
            dataControl.SetValue(ProviderProperty, value);
        }

        public static readonly DependencyProperty CalculatedColumnInfoProperty = DependencyProperty.RegisterAttached(
            "CalculatedColumnInfo", typeof(CalculatedColumnInfo), typeof(CalculatedColumnExtensions), new PropertyMetadata(null));

        public static CalculatedColumnInfo GetCalculatedColumnInfo(this GridViewColumn column)
        {
            return (CalculatedColumnInfo)column.GetValue(CalculatedColumnInfoProperty);
        }

        public static void SetCalculatedColumnInfo(this GridViewColumn column, CalculatedColumnInfo value)
        {
            column.SetValue(CalculatedColumnInfoProperty, value);
        }
    }
}
