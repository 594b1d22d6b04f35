/*
 * A DataGrid that raises ConfirmSelection when Enter is pressed while a row is selected. It can
 * also scroll itself to its top-left corner through its automation scroll pattern.
 */
using System;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Controls;
using System.Windows.Input;

namespace Galtania.Silverlight.Extensions.Controls
{
    public class ConfirmSelectionDatagrid : DataGrid
    {
        /// <summary>
        /// The empty delegate lets the event be raised without a null check.
        /// </summary>
        public event EventHandler ConfirmSelection = delegate { };

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.Key == Key.Enter && SelectedItem != null)
            {
                ConfirmSelection(this, EventArgs.Empty);
                // Marked handled so the grid does not also act on Enter.
                e.Handled = true;
            }
            else
                base.OnKeyDown(e);
        }

        public void ScrollTopLeft()
        {
            AutomationPeer myPeer = UIElementAutomationPeer.FromElement(this);
            if (myPeer == null)
            {
                // Creates a peer if none exists yet, so the scroll pattern can be reached.
                myPeer = UIElementAutomationPeer.CreatePeerForElement(this);
            }
            IScrollProvider scrollInterface = (IScrollProvider)myPeer.GetPattern(PatternInterface.Scroll);
            if (scrollInterface != null)
            {
                scrollInterface.SetScrollPercent(0, 0);
            }
        }
    }
}
