// Stand-in for Telerik UI for WPF, written from this project's callers: a tree list shown as the
// grid's flat list (GridViewDataControl); the stand-in has no hierarchy or grouping engine.
using Telerik.Windows.Controls.GridView;

namespace Telerik.Windows.Controls
{
    public class RadTreeListView : GridViewDataControl
    {
        /// <summary>Expands the groups; without a grouping engine there are none.</summary>
        public void ExpandAllGroups()
        {
        }

        /// <summary>Expands the hierarchy; the rows are listed flat, so all of them are shown already.</summary>
        public void ExpandAllHierarchyItems()
        {
        }
    }
}
