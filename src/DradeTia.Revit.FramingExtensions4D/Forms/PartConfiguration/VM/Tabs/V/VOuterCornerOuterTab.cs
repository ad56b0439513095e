/*
 * Defines the V-corner tab for outer sheathing at the outer corner. It uses the shared corner tag
 * and a caption looked up by key, and it reads the LConnectionTree_Tab3 images from the V
 * Outer-Corner-Outer-Sheating folder.
 */
using Ac.Mui;
using DradeTia.Revit.FramingExtensions4D.Classes.AppSettings.Tabs;
using System.Text;

namespace DradeTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V
{
    public class VOuterCornerOuterTab : MouseMoveChangeImageTabBase
    {
        public bool IsModification { get; set; }

        public VOuterCornerOuterTab() : base()
        {
            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Localization.GetString("globalCaptionOuterOutterSheating");

            BaseImagePath = @"pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\V\Outer-Corner-Outer-Sheating\";
            BaseImageName = @"LConnectionTree_Tab3";

            // The default outer image ends in
            // Outer-Corner-Outer-Sheating\LConnectionTree_Tab3_3D.png.
            SetDefaultImages();
        }
    }
}
