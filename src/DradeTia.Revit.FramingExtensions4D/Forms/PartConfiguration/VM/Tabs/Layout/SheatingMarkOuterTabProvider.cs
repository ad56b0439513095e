/*
 * Defines the outer sheathing tab for sheathing marks. It has the same tag as the inner variant,
 * the outer caption key and the Sheathing_LayoutTree_Tab2 images, resolved into default URIs after
 * the folder and name are set.
 */
using DradeTia.Revit.FramingExtensions4D.Classes.AppSettings.Tabs;
using DradeTia.Revit.FramingExtensions4D.Classes.Utils;

namespace DradeTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
    public class SheatingMarkOuterTabProvider : MouseMoveChangeImageTabBase
    {
        public SheatingMarkOuterTabProvider() : base()
        {
            TAG = "SheatingMarkTab";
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
