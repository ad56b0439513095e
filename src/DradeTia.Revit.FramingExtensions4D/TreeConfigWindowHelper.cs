/*
 * Loads the XAML resource dictionaries holding the tab, header and combo box templates for the
 * tree configuration window and merges them into that window's resources. SetTemplateDictionaries
 * adds the general set for the configuration tabs: assemblies, part configuration, custom joins,
 * hip and valley, dimensioning, CNC marking and numbering setup.
 * SetTrussNumberingTemplateDictionaries adds only the truss member mark tab templates. Both
 * helpers only append to the window's merged dictionaries and never remove anything, so calling
 * one twice adds its dictionaries twice.
 */
using System;
using System.Windows;

using DradeTia.CommonControls.UI.TreeConfiguration;

namespace DradeTia.Revit.FramingExtensions4D;

public static class TreeConfigWindowHelper
{
    public static void SetTemplateDictionaries(TreeConfigMainWindow window)
    {
        // Each pack URI points into this assembly's compiled XAML; setting Source loads and parses
        // the file at once, so a missing or malformed resource throws here rather than when a
        // template is shown.
        ResourceDictionary comboBox = new()
        {
            Source = new Uri(@"pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\Forms\Dictionaries\ComboBox.xaml",
                UriKind.RelativeOrAbsolute)
        };
        ResourceDictionary templateHeaders = new()
        {
            Source = new Uri(@"pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\Forms\Dictionaries\HeaderTemplates.xaml",
                UriKind.RelativeOrAbsolute)
        };
        ResourceDictionary templateAssembly = new()
        {
            Source = new Uri(@"pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\Forms\SmartAssemblies\Templates.xaml",
                UriKind.RelativeOrAbsolute)
        };
        ResourceDictionary templateAssemblyConfig = new()
        {
            Source = new Uri(@"pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\Forms\SmartAssemblies\ConfigTemplates.xaml",
                UriKind.RelativeOrAbsolute)
        };
        ResourceDictionary templateBeamConfig = new()
        {
            Source = new Uri(@"pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\View\TabTemplates.xaml",
                UriKind.RelativeOrAbsolute)
        };
        ResourceDictionary customJoinTemplates = new()
        {
            Source = new Uri(@"pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\Classes\Joins\CustomFramingJoins\ViewModel\CustomJoinVmTabTemplates.xaml",
                UriKind.RelativeOrAbsolute)
        };
        ResourceDictionary hipValleyConfigVmTabTemplates = new()
        {
            Source = new Uri(@"pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\Classes\Roof\HipValley\HipValleyConfigVmTabTemplates.xaml",
                UriKind.RelativeOrAbsolute)
        };
        ResourceDictionary framingCutParameterTabTemplates = new()
        {
            Source = new Uri(@"pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\Forms\FramingDimensioning\UI\Resources\TemplateResources\TabTemplates.xaml",
                UriKind.RelativeOrAbsolute)
        };
        ResourceDictionary cncMarking = new()
        {
            Source = new Uri(@"pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\Classes\CNC\MarkingConfig\Templates.xaml",
                UriKind.RelativeOrAbsolute)
        };
        ResourceDictionary numberingSetupTab = new()
        {
            Source = new Uri(@"pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\Classes\Mark\NumberingSetup\View\NumberingSetupTabTemplates.xaml",
                UriKind.RelativeOrAbsolute)
        };

        _ = new ResourceDictionary
        {
            Source = new Uri(@"pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\TrussRT\TrussMemberMark\View\TrussMemberMarkTabTemplates.xaml",
                UriKind.RelativeOrAbsolute)
        };

        // Order matters for duplicate keys: in WPF the dictionary merged later wins, so a key
        // defined in both the combo box and numbering setup dictionaries resolves to the numbering
        // setup one.
        window.Resources.MergedDictionaries.Add(comboBox);
        window.Resources.MergedDictionaries.Add(templateHeaders);
        window.Resources.MergedDictionaries.Add(templateAssembly);
        window.Resources.MergedDictionaries.Add(templateAssemblyConfig);
        window.Resources.MergedDictionaries.Add(templateBeamConfig);
        window.Resources.MergedDictionaries.Add(customJoinTemplates);
        window.Resources.MergedDictionaries.Add(hipValleyConfigVmTabTemplates);
        window.Resources.MergedDictionaries.Add(framingCutParameterTabTemplates);
        window.Resources.MergedDictionaries.Add(cncMarking);
        window.Resources.MergedDictionaries.Add(numberingSetupTab);
    }

    public static void SetTrussNumberingTemplateDictionaries(TreeConfigMainWindow window)
    {
        // Adds the truss member mark tab templates by themselves; SetTemplateDictionaries does not
        // add this dictionary to the window.
        ResourceDictionary tabTemplates = new()
        {
            Source = new Uri(@"pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\TrussRT\TrussMemberMark\View\TrussMemberMarkTabTemplates.xaml",
                UriKind.RelativeOrAbsolute)
        };

        window.Resources.MergedDictionaries.Add(tabTemplates);
    }
}
