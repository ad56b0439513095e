/*
 * Defines the V-corner tab for inner sheathing at the outer corner. It has the shared corner tag
 * and a caption looked up by key, and it reuses the LConnectionTree_Tab1 name from the V
 * Outer-Corner-Inner-Sheating folder.
 */
using Ac.Mui;
using DradeTia.Revit.FramingExtensions4D.Classes.AppSettings.Tabs;
using System.Text;

namespace DradeTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V
{
    public class VOuterCornerInnerTab : MouseMoveChangeImageTabBase
    {
        public bool IsModification { get; set; }

        public VOuterCornerInnerTab() : base()
        {
            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Localization.GetString("globalCaptionOuterInnerSheating");

            BaseImagePath = @"pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\V\Outer-Corner-Inner-Sheating\";
            BaseImageName = @"LConnectionTree_Tab1";

            // The default inner image ends in
            // Outer-Corner-Inner-Sheating\LConnectionTree_Tab1_2D.png.
            SetDefaultImages();
        }
    }
}
