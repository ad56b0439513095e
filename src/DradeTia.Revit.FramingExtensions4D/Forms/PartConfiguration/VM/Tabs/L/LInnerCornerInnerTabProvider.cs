/*
 * Defines the L-corner tab for inner sheathing at the inner corner. It shares the
 * PartConnectionSettingsWithSecondaryTab tag with the other corner and T tabs. Its images are the
 * LConnectionTree_Tab2 set from the L Inner-Corner-Inner-Sheating folder, resolved after both
 * values are assigned.
 */
using Ac.Mui;
using DradeTia.Revit.FramingExtensions4D.Classes.AppSettings.Tabs;
using System.Text;

namespace DradeTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L
{
    public class LInnerCornerInnerTabProvider : MouseMoveChangeImageTabBase
    {
        public bool IsModification { get; set; }

        public LInnerCornerInnerTabProvider() : base()
        {
            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Localization.GetString("globalCaptionInnerInnerSheating");

            BaseImagePath = @"pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\L\Inner-Corner-Inner-Sheating\";
            BaseImageName = @"LConnectionTree_Tab2";

            // Resolves LConnectionTree_Tab2_2D.png and LConnectionTree_Tab2_3D.png under that
            // folder.
            SetDefaultImages();
        }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {

        }
    }
}
