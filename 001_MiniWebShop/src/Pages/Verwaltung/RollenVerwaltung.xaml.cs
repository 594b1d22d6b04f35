/*
 * Admin view of the customer roles of a pharmacy. The XAML binds to
 * AdminRollenVerwaltungViewModel; Load fetches the pharmacies each time the panel is shown.
 */
using MiniWebShop.Pages.Verwaltung.ViewModels;

namespace MiniWebShop.Pages.Verwaltung
{
    public partial class RollenVerwaltung : BaseMiniWebShopPanel
    {
        public RollenVerwaltung()
        {
            InitializeComponent();
        }

        public override string Title => "Rollenverwaltung";

        public override void Load()
        {
            ((AdminRollenVerwaltungViewModel)DataContext).UpdateApos();
        }
    }
}
