/*
 * Defines the CNC nailing tab. The constructor fixes its tag and uses one localized caption for
 * both the tab and its group box. It then points the image base at the CNC folder, so
 * SetDefaultImages can resolve the default 2D and 3D pictures.
 */
using Ac.Mui;
using DradeTia.Revit.FramingExtensions4D.Classes.CNC;
using DradeTia.Revit.FramingExtensions4D.Classes.Utils;
using System.Text;

namespace DradeTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class CncNailingTab : MouseMoveChangeImageTabBase
    {
        public CncNailingTab() : base()
        {
            TAG = "CncNailingTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionSheathingCncNailing","");
            GroupBoxDisplayName = FramingLocalizationUtils.GetString("globalCaptionSheathingCncNailing","");

            BaseImagePath = @"pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\CNC\";
            BaseImageName = @"CNC_Nailing_Tab1";

            // Must run after BaseImagePath and BaseImageName are set, because the image URIs are
            // built from them.
            SetDefaultImages();
        }

    }
}
