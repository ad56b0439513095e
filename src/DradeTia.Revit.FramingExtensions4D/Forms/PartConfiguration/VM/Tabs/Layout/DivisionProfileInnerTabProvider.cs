/*
 * Defines the inner sheathing tab for division profiles. It shares the DivisionProfileTab tag with
 * the outer variant and reuses the Sheathing_LayoutTree_Tab1 images from the SheathingLayout
 * folder. The default URIs are built once both values are set.
 */
using DradeTia.Revit.FramingExtensions4D.Classes.AppSettings.Tabs;
using DradeTia.Revit.FramingExtensions4D.Classes.Utils;

namespace DradeTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
    public class DivisionProfileInnerTabProvider : MouseMoveChangeImageTabBase
    {
        public DivisionProfileInnerTabProvider() : base()
        {
            TAG = "DivisionProfileTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionInnerSheating","");

            BaseImagePath = @"pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\SheathingLayout\";
            BaseImageName = @"Sheathing_LayoutTree_Tab1";

            // The resolved file names end in _2D.png and _3D.png after Sheathing_LayoutTree_Tab1.
            SetDefaultImages();
        }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {

        }
    }
}
