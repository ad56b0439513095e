/*
 * Defines the outer sheathing tab for division profiles. It has the same tag as the inner variant,
 * the outer caption key and the Sheathing_LayoutTree_Tab2 image set, resolved after the folder and
 * name are assigned.
 */
using DradeTia.Revit.FramingExtensions4D.Classes.AppSettings.Tabs;
using DradeTia.Revit.FramingExtensions4D.Classes.Utils;

namespace DradeTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
    public class DivisionProfileOuterTabProvider : MouseMoveChangeImageTabBase
    {
        public DivisionProfileOuterTabProvider() : base()
        {
            TAG = "DivisionProfileTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionOuterSheating","");

            BaseImagePath = @"pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\SheathingLayout\";
            BaseImageName = @"Sheathing_LayoutTree_Tab2";

            // The default inner image ends in Sheathing_LayoutTree_Tab2_2D.png in the
            // SheathingLayout folder.
            SetDefaultImages();
        }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {

        }
    }
}
