/*
 * Declares what a calculated-column source supplies for one element type: a default column width,
 * a footer template, the available functions as a single FormulaTreeItem, and the list of column
 * infos.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Galtania.Silverlight.Extensions.Controls;
using Galtania.Silverlight.Extensions.Controls.Data;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace Galtania.Silverlight.Extensions.TypeExtensions
{
    public interface ICalculatedColumnProvider
    {
        Type ElementType { get; }
        GridViewLength DefaultColumnWidth { get; }
        DataTemplate FooterTemplate { get; }
        FormulaTreeItem Functions { get; }
        IList<CalculatedColumnInfo> ColumnInfos { get; }
    }
    
}
