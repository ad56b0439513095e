/*
 * Defines the T-connection inner sheathing tab, captioned through Localization.GetString with a
 * single key. Its tag is shared with the L and V corner tabs. Its images come from the T folder
 * under the TConnectionTree_Tab1 name and are resolved after both values are set.
 */
using Ac.Mui;
using DradeTia.Revit.FramingExtensions4D.Classes.AppSettings.Tabs;
using System.Text;

namespace DradeTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
    public class ConnectionTabProvider : MouseMoveChangeImageTabBase
    {
        public bool IsModification { get; set; }

        public ConnectionTabProvider() : base()
        {
            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Localization.GetString("globalCaptionTConnectionInnerSheating");

            BaseImagePath = @"pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\T\";
            BaseImageName = @"TConnectionTree_Tab1";

            // For example, the outer image becomes the T folder plus TConnectionTree_Tab1_3D.png
            // on a wood, non-steel setup.
            SetDefaultImages();
        }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {

        }
    }
}
