/*
 * A RadTreeListView that attaches a GridViewContextMenuBehavior when its template is applied,
 * unless one is already present.
 */
using System.Linq;
using Galtania.Silverlight.Extensions.Behaviors;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using Microsoft.Xaml.Behaviors;

namespace Galtania.Silverlight.Extensions.Controls
{
    /// <summary>
    /// Telerik TreeListView met extra eigenschappen, zoals de context menu
    /// </summary>
    public class ExtendedTreeListView : RadTreeListView
    {
        #region Methods

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // The check is by type, not by instance, so any GridViewContextMenuBehavior already
            // attached blocks adding another.
            if (Microsoft.Xaml.Behaviors.Interaction.GetBehaviors(this).OfType<GridViewContextMenuBehavior>().Any()) return;

            var contextMenuBehavior = new GridViewContextMenuBehavior();
            Microsoft.Xaml.Behaviors.Interaction.GetBehaviors(this).Add(contextMenuBehavior);
        }

        #endregion Methods
    }
}
