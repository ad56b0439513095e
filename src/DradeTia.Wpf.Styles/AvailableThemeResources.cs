/*
 * Holds a shared resource set and a per-theme lookup, filled with light and dark entries on
 * construction.
 */
using System.Collections.Generic;

namespace DradeTia.Wpf.Styles;
internal class AvailableThemeResources {
    public IThemeResources CommonResources { get; set; }
    public Dictionary<ThemeType, IThemeResources> ThemesResources { get; set; } = new();

    public AvailableThemeResources() {
        CommonResources = new CommonTheme();
        // Dictionary Add throws if a key repeats.
        ThemesResources.Add(ThemeType.Light, new LightTheme());
        ThemesResources.Add(ThemeType.Dark, new DarkTheme());
    }
}
