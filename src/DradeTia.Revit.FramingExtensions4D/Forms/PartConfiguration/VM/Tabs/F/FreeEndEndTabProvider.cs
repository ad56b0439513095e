/*
 * Defines the free end/end connection sheathing tab. It shares the PartEndConnectionSettingsTab
 * tag with the two start/end tabs. Its images come from the Free-End-Outer folder under
 * EndConnectionTree_Tab4 and are resolved after both values are set.
 */
using Ac.Mui;
using DradeTia.Revit.FramingExtensions4D.Classes.AppSettings.Tabs;
using System.Text;

namespace DradeTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F
{
    public class FreeEndEndTabProvider : MouseMoveChangeImageTabBase
    {
        public FreeEndEndTabProvider() : base()
        {
            TAG = "PartEndConnectionSettingsTab";
            DisplayName = Localization.GetString("globalCaptionFreeEndEndConnectionSheathing");

            BaseImagePath = @"pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\EndConnection\Free-End-Outer\";
            BaseImageName = @"EndConnectionTree_Tab4";

            // Builds EndConnectionTree_Tab4_2D.png and EndConnectionTree_Tab4_3D.png under that
            // folder.
            SetDefaultImages();
        }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {

        }
    }
}
