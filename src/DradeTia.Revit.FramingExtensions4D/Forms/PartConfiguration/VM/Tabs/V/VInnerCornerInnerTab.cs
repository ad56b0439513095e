/*
 * Defines the V-corner tab for inner sheathing at the inner corner. It shares the corner tag and
 * caption key with its L counterpart and reuses the LConnectionTree_Tab2 file name, but reads it
 * from the V Inner-Corner-Inner-Sheating folder.
 */
using Ac.Mui;
using DradeTia.Revit.FramingExtensions4D.Classes.AppSettings.Tabs;
using System.Text;

namespace DradeTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V
{
    public class VInnerCornerInnerTab : MouseMoveChangeImageTabBase
    {
        public bool IsModification { get; set; }

        public VInnerCornerInnerTab() : base()
        {
            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Localization.GetString("globalCaptionInnerInnerSheating");

            BaseImagePath = @"pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\V\Inner-Corner-Inner-Sheating\";
            BaseImageName = @"LConnectionTree_Tab2";

            // This yields V\Inner-Corner-Inner-Sheating\LConnectionTree_Tab2_2D.png on a wood,
            // non-steel setup.
            SetDefaultImages();
        }
    }
}
