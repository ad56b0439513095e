/*
 * Defines the L-corner tab for outer sheathing at the outer corner. It uses the shared corner tag,
 * a localized caption and the LConnectionTree_Tab3 images from the Outer-Corner-Outer-Sheating
 * folder. Both are set before SetDefaultImages builds the default URIs from them.
 */
using Ac.Mui;
using DradeTia.Revit.FramingExtensions4D.Classes.AppSettings.Tabs;
using System.Text;

namespace DradeTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L
{
    public class LOuterCornerOuterTabProvider : MouseMoveChangeImageTabBase
    {
        public bool IsModification { get; set; }

        public LOuterCornerOuterTabProvider() : base()
        {
            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Localization.GetString("globalCaptionOuterOutterSheating");

            BaseImagePath = @"pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\L\Outer-Corner-Outer-Sheating\";
            BaseImageName = @"LConnectionTree_Tab3";

            // The default inner image ends in LConnectionTree_Tab3_2D.png, and the outer image
            // ends in LConnectionTree_Tab3_3D.png.
            SetDefaultImages();
        }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {

        }
    }
}
