/*
 * Defines a configurable nailing tab for exterior sheathing. The caller supplies localization
 * codes and default texts for both the tab caption and the group box caption. The tag and the
 * CNC_Nailing_Tab1 images stay fixed, and they are resolved once the folder and name are assigned.
 */
using DradeTia.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using DradeTia.Revit.FramingExtensions4D.Classes.Utils;
using System.Text;

namespace DradeTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class ExteriorSheatingNailingTab : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// Each code and default pair goes to FramingLocalizationUtils.GetString. One class can
        /// therefore back several tabs that differ only in caption while sharing the same tag and
        /// images.
        /// </summary>
        public ExteriorSheatingNailingTab(
            string displayNameMlCode, string displayNameDefault, string groupBoxNameMlCode, string groupBoxNameDefault
            ) : base()
        {
            TAG = "ExteriorSheatingNailingTab";
            DisplayName = FramingLocalizationUtils.GetString(displayNameMlCode, displayNameDefault);
            GroupBoxDisplayName = FramingLocalizationUtils.GetString(groupBoxNameMlCode, groupBoxNameDefault);

            BaseImagePath = @"pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\CNC\";
            BaseImageName = @"CNC_Nailing_Tab1";

            SetDefaultImages();
        }

        public void RefreshTabImages(AdvancedConfigVM settings)
        {

        }

    }
}
