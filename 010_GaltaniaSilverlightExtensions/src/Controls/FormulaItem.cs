/*
 * Holds display data for a formula picker: items that pair a header with formula text, function
 * items that also carry a FunctionDefinition built from a provider type and method name, and tree
 * nodes that group items and child nodes. CollectFunctions walks a tree depth-first and registers
 * each function item's definition under its header.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Data;
using Galtania.Silverlight.Extensions.Expressions;

namespace Galtania.Silverlight.Extensions.Controls
{
    public class FormulaItem
    {
        public FormulaItem()
        {
        }

        public FormulaItem(string header, string formula)
        {
            Header = header;
            Formula = formula;
        }

        public string Header { get; set; }
        public string Formula { get; set; }

        /// <summary>
        /// Returns the formula text, not the header.
        /// </summary>
        public override string ToString()
        {
            return Formula;
        }
    }

    public class FormulaFunctionItem : FormulaItem
    {
        public FormulaFunctionItem(string header, string formula, Type provider, string methodName)
        {
            Header = header;
            Formula = formula;

            Definition = new FunctionDefinition(provider, methodName);
        }

        public FunctionDefinition Definition { get; set; }
    }

    public class FormulaTreeItem
    {
        readonly RadObservableCollection<FormulaTreeItem> _Children = new ExtendedObservableCollection<FormulaTreeItem>();
        readonly RadObservableCollection<FormulaItem> _Items = new ExtendedObservableCollection<FormulaItem>();

        public FormulaTreeItem()
        {
        }

        public FormulaTreeItem(string header, IEnumerable<FormulaItem> items)
        {
            Header = header;

            // The new node starts with an empty list, so its items are exactly the given sequence,
            // in order.
            _Items.AddRange(items);
        }

        public string Header { get; set; }
        public IList<FormulaTreeItem> Children => _Children;
        public IList<FormulaItem> Items => _Items;

        /// <summary>
        /// Registers this node's items before recursing into children. Dictionary.Add throws on a
        /// duplicate or null header, which stops the walk partway and keeps the entries already
        /// added.
        /// </summary>
        public void CollectFunctions(Dictionary<string, FunctionDefinition> functionsByName)
        {
            Items.OfType<FormulaFunctionItem>().Foreach(item => functionsByName.Add(item.Header, item.Definition));
            Children.Foreach(child => child.CollectFunctions(functionsByName));
        }
    }
}
