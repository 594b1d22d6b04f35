using System.Windows;


namespace Galtania.SLFramework.Windows.Wizard
{
    partial class WizardDialogContent
    {
    }
}
