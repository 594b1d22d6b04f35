// Stand-in for Telerik UI for WPF, written from this project's callers: theme and localization
// settings are stored and handed back; no theming engine.
using System.Resources;

namespace Telerik.Windows.Controls
{
    public class Theme
    {
        internal Theme(string name)
        {
            Name = name;
        }

        internal string Name { get; }

        public override string ToString()
        {
            return Name;
        }
    }

    public static class ThemeManager
    {
        public static Theme FromName(string themeName)
        {
            return new Theme(themeName);
        }
    }

    public static class StyleManager
    {
        public static Theme ApplicationTheme { get; set; }
    }

    public static class LocalizationManager
    {
        /// <summary>The resource manager the application's texts are looked up in.</summary>
        public static ResourceManager DefaultResourceManager { get; set; }
    }
}
