/*
 * Edits a calculated grid column. Built from a column, it is the source of that column's entry in
 * the grid's column menu (Header, EditCommand, RemoveCommand); built from a new
 * CalculatedColumnInfo, EditOrCreate adds the column. The formula is written in the
 * ExpressionEditorControl, which offers the provider's functions and the grid's columns as
 * "[Header]". The grid's ICalculatedColumnProvider keeps the column infos and, being the
 * ICalculatedColumnController too, builds the columns and hears of each add and remove.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Galtania.Framework.Windows.MVVM.Commands;
using Galtania.Framework.Windows.MVVM.Converters;
using Galtania.Framework.Windows.MVVM.UI.Extensions;
using Galtania.Silverlight.Extensions.Controls;
using Galtania.Silverlight.Extensions.TypeExtensions;
using Telerik.Windows.Controls.GridView;

namespace Galtania.Framework.Windows.MVVM.UI.BaseClasses
{
    public class CalculatedColumnViewModel : AbstractViewModelBase
    {
        private readonly CalculatedColumnInfo _Info;
        private readonly GridViewDataControl _DataControl;
        private GridViewColumn _Column;

        public CalculatedColumnViewModel(GridViewColumn column)
            : this(column.GetCalculatedColumnInfo(), column.DataControl)
        {
            _Column = column;
        }

        public CalculatedColumnViewModel(CalculatedColumnInfo info, GridViewDataControl dataControl)
        {
            _Info = info;
            _DataControl = dataControl;
            EditCommand = new RelayCommand(EditOrCreate, "Bearbeiten");
            RemoveCommand = new RelayCommand(Remove, "Entfernen");
        }

        public string Header => _Info.Header;

        public ICommand EditCommand { get; }

        public ICommand RemoveCommand { get; }

        private ICalculatedColumnProvider Provider => _DataControl.GetProvider();

        private ICalculatedColumnController Controller => Provider as ICalculatedColumnController
            ?? throw new InvalidOperationException("Der Spaltenanbieter des Grids kann keine Spalten erstellen.");

        /// <summary>
        /// Shows the formula dialog; on OK the info takes the new values and the column is built
        /// anew from it (a new info is added to the provider's column infos first).
        /// </summary>
        public void EditOrCreate()
        {
            var editor = new ExpressionEditorControl { Formula = _Info.Formula, Height = 300 };
            if (Provider.Functions != null)
                editor.FormulaTreeItems.Add(Provider.Functions);
            editor.FormulaTreeItems.Add(new FormulaTreeItem("Spalten", _DataControl.Columns.OfType<GridViewColumn>()
                .Where(column => column != _Column && column.Header is string)
                .Select(column => new FormulaItem((string)column.Header, $"[{column.Header}]"))));

            var tbHeader = new TextBox { Text = _Info.Header };
            var cmbFormat = new ComboBox { ItemsSource = Enum.GetValues(typeof(StringFormatMode)), SelectedItem = _Info.FormatMode };
            var tbFormat = new TextBox { Text = _Info.FormatString };
            tbFormat.SetBinding(UIElement.IsEnabledProperty, new System.Windows.Data.Binding(nameof(ComboBox.SelectedItem))
            {
                Source = cmbFormat,
                Converter = new EqualityToObjectConverter { CompareValue = StringFormatMode.Benutzerdefiniert, EqualValue = true, NotEqualValue = false }
            });

            var panel = new StackPanel { Margin = new Thickness(5), Width = 500 };
            panel.Children.Add(new TextBlock { Text = "Bezeichnung:" });
            panel.Children.Add(tbHeader);
            panel.Children.Add(new TextBlock { Text = "Format:", Margin = new Thickness(0, 5, 0, 0) });
            panel.Children.Add(cmbFormat);
            panel.Children.Add(tbFormat);
            panel.Children.Add(new TextBlock { Text = "Formel:", Margin = new Thickness(0, 5, 0, 0) });
            panel.Children.Add(editor);

            var window = new OKCancelWindow
            {
                Header = _Column == null ? "Spalte hinzufügen" : "Spalte bearbeiten",
                Content = panel,
                OKCommand = new RelayCommand(editor.UpdateFormula, "OK")
            };
            if (window.ShowDialog() != true)
                return;

            _Info.Header = tbHeader.Text;
            _Info.Formula = editor.Formula;
            _Info.FormatMode = (StringFormatMode)cmbFormat.SelectedItem;
            _Info.FormatString = tbFormat.Text;

            int index = _DataControl.Columns.Count;
            if (_Column != null)
            {
                index = _DataControl.Columns.IndexOf(_Column);
                RemoveColumn();
            }
            else
            {
                Provider.ColumnInfos.Add(_Info);
            }

            _Column = Controller.CreateColumn(_DataControl, _Info);
            _Column.SetCalculatedColumnInfo(_Info);
            Controller.OnColumnAdding(_DataControl, _Column);
            _DataControl.Columns.Insert(index, _Column);
            Controller.OnColumnAdded(_DataControl, _Column);
            OnPropertyChanged(nameof(Header));
        }

        /// <summary>Removes the column from the grid and its info from the provider.</summary>
        public void Remove()
        {
            RemoveColumn();
            Provider.ColumnInfos.Remove(_Info);
        }

        private void RemoveColumn()
        {
            GridViewColumn column = _Column;
            Controller.OnColumnRemoving(_DataControl, column);
            _DataControl.Columns.Remove(column);
            Controller.OnColumnRemoved(_DataControl, column);
            _Column = null;
        }
    }
}
