/*
 * Markup extension that looks Key up as a string in Telerik's LocalizationManager default resource
 * manager and falls back to Default whenever GetString returns null.
 */
using System;
using System.Resources;
using System.Windows.Markup;
using Telerik.Windows.Controls;

namespace Galtania.Silverlight.Extensions.MarkupExtensions
{
    public class ResourceExtension : MarkupExtension
    {
        #region Properties

        public string Key { get; set; }

        public object Default { get; set; }

        #endregion

        #region Overrides of MarkupExtension

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            ResourceManager resm = LocalizationManager.DefaultResourceManager;
            return resm.GetString(Key) ?? Default;
        }
        #endregion
    }
}
