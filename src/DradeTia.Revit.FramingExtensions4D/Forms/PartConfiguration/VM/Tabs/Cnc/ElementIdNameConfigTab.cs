/*
 * Defines the element identification tab with a fixed tag, a localized caption and the
 * CNC_Mark_Tab image set. SetDefaultImages is called last so that the default 2D and 3D URIs are
 * built from the folder and name assigned just before it.
 */
using DradeTia.Revit.FramingExtensions4D.Classes.AppSettings.Tabs;
using DradeTia.Revit.FramingExtensions4D.Classes.Utils;
using System.Text;

namespace DradeTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class ElementIdNameConfigTab : MouseMoveChangeImageTabBase
    {
        public ElementIdNameConfigTab() : base()
        {
            TAG = "ElementIdNameConfigTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionElementIdentification", "Element Identification");

            BaseImagePath = @"pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\CNC\";
            BaseImageName = @"CNC_Mark_Tab";

            SetDefaultImages();
        }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {

        }

    }
}
