// GridViewColumn and DragAction exist in WPF (System.Windows.Controls, System.Windows) and in
// Telerik; this library always means Telerik's.
global using GridViewColumn = Telerik.Windows.Controls.GridViewColumn;
global using DragAction = Telerik.Windows.Controls.GridView.Selection.DragAction;
