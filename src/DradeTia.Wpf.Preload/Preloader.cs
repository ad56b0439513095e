/*
 * Creates and discards one object from each of several libraries, so calling Load makes the
 * runtime load those assemblies and run these constructors up front.
 */
namespace DradeTia.Wpf.Preload;

public static class Preloader
{
    /// <summary>
    /// Each instance is dropped at once, and the TelemetryEvent.Create result is ignored too. If
    /// any constructor throws, the later lines never run.
    /// </summary>
    public static void Load()
    {
        // DradeTia.Wpf.Extensions
        _ = new DradeTia.Wpf.Extensions.WpfStylesPreload();

        // DradeTia.Wpf.Styles
        _ = new DradeTia.Wpf.Styles.WpfStylesPreload();

        // DradeTia.Wpf.Controls
        _ = new DradeTia.Wpf.Controls.Preload();

        // DradeTia.Wpf.Common
        _ = new DradeTia.Wpf.Common.Preload();

        // Ac.WpfControls
        _ = new Ac.WpfControls.IntegerUpDown();

        // DradeTia.TreeListViewControl
        _ = new DradeTia.TreeListViewControl.TreeListViewCustom.TextChangedBehavior();

        // DradeTia.HelpWindow
        _ = new DradeTia.HelpWindow.ToolTipModlessWindow.HelpItem();

        // DradeTia.Microsoft.Xaml.Behaviors
        _ = new DradeTia.Microsoft.Xaml.Behaviors.Media.PlaySoundAction();

        // DradeTia.DataAnalytics
        DradeTia.DataAnalytics.TelemetryEvent.Create("dummy", "dummy", 1);
    }
}
