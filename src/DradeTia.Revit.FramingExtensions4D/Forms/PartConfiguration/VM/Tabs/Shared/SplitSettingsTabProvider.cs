/*
 * Defines the special layout split-settings tab. It has a localized caption with an English
 * default and reuses the outer Sheathing_LayoutTree_Tab2 images from the SheathingLayout folder.
 * SetDefaultImages builds the default URIs after both values are assigned, and the mouse commands
 * then swap variants.
 */
using Ac.Mui;
using DradeTia.CommonControls.UI.TreeConfiguration.Classes;
using DradeTia.Revit.FramingExtensions4D.Classes.AppSettings.Tabs;
using DradeTia.Revit.FramingExtensions4D.Classes.Utils;
using System.Text;
using System.Windows;

namespace DradeTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Shared
{
    public class SplitSettingsTabProvider : MouseMoveChangeImageTabBase
    {
        public SplitSettingsTabProvider() : base()
        {
            TAG = "SplitSettingsTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionSpecialLayout", "Special Layout");

            BaseImagePath = @"pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\SheathingLayout\";
            BaseImageName = @"Sheathing_LayoutTree_Tab2";

            // On a wood, non-steel setup, this yields Sheathing_LayoutTree_Tab2_2D.png and
            // Sheathing_LayoutTree_Tab2_3D.png.
            SetDefaultImages();
        }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {

        }
    }
}
