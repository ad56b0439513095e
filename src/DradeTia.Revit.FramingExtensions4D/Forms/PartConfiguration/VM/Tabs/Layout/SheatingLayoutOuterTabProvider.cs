/*
 * Defines the outer sheathing layout tab. It shares the SheathingLayoutTab tag and the
 * SheathingLayout folder with the inner tab and differs in caption key and in the
 * Sheathing_LayoutTree_Tab2 image name. The images are resolved after both values are set.
 */
using DradeTia.Revit.FramingExtensions4D.Classes.AppSettings.Tabs;
using DradeTia.Revit.FramingExtensions4D.Classes.Utils;

namespace DradeTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
    public class SheatingLayoutOuterTabProvider : MouseMoveChangeImageTabBase
    {
        public SheatingLayoutOuterTabProvider() : base()
        {
            TAG = "SheathingLayoutTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionOuterSheating","");

            BaseImagePath = @"pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\SheathingLayout\";
            BaseImageName = @"Sheathing_LayoutTree_Tab2";

            // The default outer image ends in Sheathing_LayoutTree_Tab2_3D.png.
            SetDefaultImages();
        }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {

        }
    }
}
