/*
 * Admin view of the pharmacy accounts. The XAML binds the list, filter and commands to
 * AdminApothekenverwaltungViewModel, which loads the pharmacies when it is created, and the
 * details of the chosen pharmacy to its ApoProfileViewModel.
 */
namespace MiniWebShop.Pages.Verwaltung
{
    public partial class ApothekenVerwaltung : BaseMiniWebShopPanel
    {
        public ApothekenVerwaltung()
        {
            InitializeComponent();
        }

        public override string Title => "Apothekenverwaltung";
    }
}
