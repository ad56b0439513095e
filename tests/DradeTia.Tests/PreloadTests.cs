/*
 * Checks that Preloader.Load leaves each listed assembly loaded in the current AppDomain. Also
 * checks that AvailableThemeResources holds a common theme plus one theme object each for the
 * light and dark theme types.
 */
using System;
using System.Linq;
using DradeTia.Wpf.Preload;
using DradeTia.Wpf.Styles;
using Xunit;

namespace DradeTia.Tests;

public class PreloadTests
{
    [Fact]
    public void Preloader_LoadsEveryPreloadedAssembly()
    {
        Preloader.Load();

        // Compares by simple assembly name, so any version of each assembly counts.
        var loaded = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetName().Name).ToList();
        Assert.All(new[]
        {
            "DradeTia.Wpf.Extensions", "DradeTia.Wpf.Styles", "DradeTia.Wpf.Controls", "DradeTia.Wpf.Common",
            "Ac.WpfControls", "DradeTia.TreeListViewControl", "DradeTia.HelpWindow",
            "DradeTia.Microsoft.Xaml.Behaviors", "DradeTia.DataAnalytics",
        }, name => Assert.Contains(name, loaded));
    }

    [Fact]
    public void AvailableThemeResources_HoldsTheCommonThemeAndOneThemePerType()
    {
        var themes = new AvailableThemeResources();

        Assert.IsType<CommonTheme>(themes.CommonResources);
        Assert.IsType<LightTheme>(themes.ThemesResources[ThemeType.Light]);
        Assert.IsType<DarkTheme>(themes.ThemesResources[ThemeType.Dark]);
    }
}
