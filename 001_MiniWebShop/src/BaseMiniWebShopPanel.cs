/*
 * Base of every screen the Page shows. The Page calls Unload on the shown panel before it
 * switches (false keeps that panel), then Load on the new one, and shows its Title. A panel asks
 * the Page for another panel through OnNavigationNeeded.
 */
using System;
using System.Windows.Controls;

namespace MiniWebShop
{
    /// <summary>
    /// Not abstract: XAML roots of this type carry an x:Name, which the markup compiler refuses on
    /// abstract types. Every panel overrides Title.
    /// </summary>
    public class BaseMiniWebShopPanel : UserControl
    {
        public virtual string Title
        {
            get { return null; }
        }

        public event EventHandler<BaseMiniWebShopPanel> NavigationNeeded;

        public virtual void Load()
        {
        }

        public virtual bool Unload()
        {
            return true;
        }

        public virtual void FragmentNavigation(string fragment)
        {
        }

        protected void OnNavigationNeeded(BaseMiniWebShopPanel panel)
        {
            NavigationNeeded?.Invoke(this, panel);
        }
    }
}
