/*
 * Defines the membrane nailing tab with a fixed tag, a localized caption and the
 * MembraneNailing_Tab images from the CNC folder. SetDefaultImages runs last, so the default
 * pictures are built from the values assigned just before it.
 */
using DradeTia.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using DradeTia.Revit.FramingExtensions4D.Classes.Utils;
using System.Text;

namespace DradeTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class MembraneNailingConfigTab : MouseMoveChangeImageTabBase
    {
        public MembraneNailingConfigTab() : base()
        {
            TAG = "MembraneNailingConfigTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionMembraneNailing", "Membrane Nailing");

            BaseImagePath = @"pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\CNC\";
            BaseImageName = @"MembraneNailing_Tab";

            // With a wood host and no steel tool, the inner image resolves to the CNC folder plus
            // MembraneNailing_Tab_2D.png.
            SetDefaultImages();
        }

        public void RefreshTabImages(AdvancedConfigVM settings)
        {

        }
    }
}
