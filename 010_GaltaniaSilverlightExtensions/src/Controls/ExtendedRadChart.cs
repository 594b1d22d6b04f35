/*
 * A RadChart that attaches a single ChartContextMenuBehavior to itself when its template is
 * applied. Through IPrintable, Print is passed on to that behavior instance.
 */
using Telerik.Windows.Controls;
using Galtania.Silverlight.Extensions.Behaviors;
using Galtania.Silverlight.Extensions.Printing;
using System.Windows.Input;
using Microsoft.Xaml.Behaviors;

namespace Galtania.Silverlight.Extensions.Controls
{
    public class ExtendedRadChart : RadChart, IPrintable
    {
        /// <summary>
        /// Ontvangt de template voor de telerik control.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // The Contains check stops a repeated template application from adding the same
            // behavior instance a second time.
            if (!Microsoft.Xaml.Behaviors.Interaction.GetBehaviors(this).Contains(_ContextMenuBehavior))
                Microsoft.Xaml.Behaviors.Interaction.GetBehaviors(this).Add(_ContextMenuBehavior);

        }

        /// <summary>
        /// Created together with the chart, so Print always reaches this one instance.
        /// </summary>
        readonly ChartContextMenuBehavior _ContextMenuBehavior = new ChartContextMenuBehavior();

        public void Print()
        {
            _ContextMenuBehavior.Print();
        }

        protected override void OnMouseLeftButtonDown (MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
        }
    }
}
