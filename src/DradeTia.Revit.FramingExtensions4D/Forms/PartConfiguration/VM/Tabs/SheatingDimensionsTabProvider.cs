/*
 * Defines the sheathing dimensions tab. Its tag equals its image base name,
 * SheathingDimensionsTree_Tab1, and its caption is looked up by key. The SheatingDimensions folder
 * and that name are set before SetDefaultImages resolves the default pictures.
 */
using Ac.Mui;
using DradeTia.Revit.FramingExtensions4D.Classes.AppSettings.Tabs;
using System.Text;

namespace DradeTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
    public class SheatingDimensionsTabProvider : MouseMoveChangeImageTabBase
    {
        public SheatingDimensionsTabProvider() : base()
        {
            TAG = "SheathingDimensionsTree_Tab1";
            DisplayName = Localization.GetString("globalCaptionSheatingDimensions");

            BaseImagePath = @"pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\SheatingDimensions\";
            BaseImageName = @"SheathingDimensionsTree_Tab1";

            // The default inner image ends in SheathingDimensionsTree_Tab1_2D.png.
            SetDefaultImages();
        }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {

        }
    }
}
