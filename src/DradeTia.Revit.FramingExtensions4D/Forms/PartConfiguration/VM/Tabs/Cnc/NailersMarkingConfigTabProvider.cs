/*
 * Defines the nailers position marking tab. Its tag is NailersMarkingConfigTab, which differs from
 * the class name. It shows a localized caption and the NailersMarking_Tab images from the CNC
 * folder, resolved once the folder and name are set.
 */
using DradeTia.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using DradeTia.Revit.FramingExtensions4D.Classes.Utils;
using System.Text;

namespace DradeTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class NailersMarkingConfigTabProvider : MouseMoveChangeImageTabBase
    {
        public NailersMarkingConfigTabProvider() : base()
        {
            TAG = "NailersMarkingConfigTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionNailersMarking", "Position Marking");

            BaseImagePath = @"pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\CNC\";
            BaseImageName = @"NailersMarking_Tab";

            // Yields NailersMarking_Tab_2D.png and NailersMarking_Tab_3D.png under the folder as
            // adjusted for the current host and tool type.
            SetDefaultImages();
        }

        public void RefreshTabImages(AdvancedConfigVM settings)
        {

        }

    }
}
