/*
 * Defines the V-corner tab for outer sheathing at the inner corner. It uses the shared corner tag
 * and a caption looked up by key. It takes the LConnectionTree_Tab4 image name from the V
 * Inner-Corner-Outer-Sheating folder.
 */
using Ac.Mui;
using DradeTia.Revit.FramingExtensions4D.Classes.AppSettings.Tabs;
using System.Text;

namespace DradeTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V
{
    public class VInnerCornerOuterTab : MouseMoveChangeImageTabBase
    {
        public bool IsModification { get; set; }

        public VInnerCornerOuterTab() : base()
        {
            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Localization.GetString("globalCaptionInnerOuterSheating");

            BaseImagePath = @"pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\V\Inner-Corner-Outer-Sheating\";
            BaseImageName = @"LConnectionTree_Tab4";

            // The default outer image ends in
            // V\Inner-Corner-Outer-Sheating\LConnectionTree_Tab4_3D.png.
            SetDefaultImages();
        }
    }
}
