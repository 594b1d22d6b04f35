// Stand-in for Telerik UI for WPF, written from this project's callers: the few types the code
// uses from these namespaces (and anchors for namespaces it only imports).
using System.Windows.Controls;

namespace Telerik.Windows.Controls.Barcode
{
    public class BarcodeBase : Control
    {
        public string Text { get; set; }
    }
}

namespace Telerik.Windows.Controls.Data.DataForm
{
    public enum RadDataFormMode
    {
        Edit,
        AddNew,
    }
}

namespace Telerik.Windows.Controls.RichTextBoxUI
{
    internal static class NamespaceAnchor
    {
    }
}

namespace Telerik.Windows.Controls.TreeListView
{
    internal static class NamespaceAnchor
    {
    }
}

namespace Telerik.Windows.Documents.RichTextBoxCommands
{
    internal static class NamespaceAnchor
    {
    }
}

namespace Telerik.Windows.DragDrop.Behaviors
{
    public interface IDragPayload
    {
        bool GetDataPresent(string format);

        object GetData(string format);
    }
}
