/*
 * Makes the grid column filter show its values with the same templates the column uses for its
 * cells. When prepared for a column, it binds its own item template and template selector to the
 * column's cell template and selector unless they already hold a value, then lets the base filter
 * finish the preparation.
 */
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using System.Windows.Controls;
using System.Windows.Data;

namespace Galtania.Silverlight.Extensions.Controls
{
    public class ExtendedFilteringControl : FilteringControl
    {
        public static readonly DependencyProperty ItemTemplateProperty = DependencyProperty.Register("ItemTemplate", typeof(DataTemplate), typeof(ExtendedFilteringControl), null);

        public DataTemplate ItemTemplate
        {
            get { return (DataTemplate)GetValue(ItemTemplateProperty); }
            set { SetValue(ItemTemplateProperty, value); }
        }

        public static readonly DependencyProperty ItemTemplateSelectorProperty = DependencyProperty.Register("ItemTemplateSelector", typeof(DataTemplateSelector), typeof(ExtendedFilteringControl), null);

        public DataTemplateSelector ItemTemplateSelector
        {
            get { return (DataTemplateSelector)GetValue(ItemTemplateSelectorProperty); }
            set { SetValue(ItemTemplateSelectorProperty, value); }
        }        

        public ExtendedFilteringControl()
            : base()
        {
            this.DefaultStyleKey = typeof(ExtendedFilteringControl);
        }

        /// <summary>
        /// Each property is bound only while it is null, so a template assigned directly or through
        /// a style is kept; the binding then follows later changes to the column's property.
        /// </summary>
        public override void Prepare(GridViewColumn columnToPrepare)
        {
            if (this.ItemTemplate == null)
            {
                this.SetBinding(ItemTemplateProperty, new Binding("CellTemplate")
                {
                    Source = columnToPrepare
                });
            }

            if (this.ItemTemplateSelector == null)
            {
                this.SetBinding(ItemTemplateSelectorProperty, new Binding("CellTemplateSelector")
                {
                    Source = columnToPrepare
                });
            }

            base.Prepare(columnToPrepare);
        }
    }
}
