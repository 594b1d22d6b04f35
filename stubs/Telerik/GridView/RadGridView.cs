// Stand-in for Telerik UI for WPF, written from this project's callers (not from the maker's code):
// the grid control the XAML uses; all of its work is done by GridViewDataControl.
using Telerik.Windows.Controls.GridView;

namespace Telerik.Windows.Controls
{
    public class RadGridView : GridViewDataControl
    {
        public GroupRenderMode GroupRenderMode { get; set; }

        /// <summary>Collapses the groups; the stand-in has no grouping engine, so there are none.</summary>
        public void CollapseAllGroups()
        {
        }
    }
}
