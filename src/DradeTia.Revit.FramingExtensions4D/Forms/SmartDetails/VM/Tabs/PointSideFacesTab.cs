/*
 * Same pattern as the end-face tab: the base class gets the add/remove delegates, and this class
 * only supplies its own tag string and its own localized inner image.
 */
using DradeTia.CommonControls.UI.TreeConfiguration.Classes;
using DradeTia.Revit.FramingExtensions4D.Classes.Utils;
using DradeTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using DradeTia.Wpf.Extensions.EventsHandlers.WeakAction;
using System;
using System.Runtime.InteropServices;

namespace DradeTia.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    /// <summary>
    /// Закладка БОК
    /// </summary>
    public class PointSideFacesTab : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// Frees a GDI object handle through gdi32, returning false when the handle cannot be
        /// deleted.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
        public static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// The base constructor consumes the delegates first, so TAG and TabInnerImage overwrite
        /// whatever the base set.
        /// </summary>
        public PointSideFacesTab(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab)
            : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
            TAG = "PointSideFacesTab";
            // The pack URI names a resource compiled into the FramingExtensions4D assembly; the
            // localizer picks the language-specific file name.
            TabInnerImage = @"pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\Forms\SmartDetails\Resources\Images\Tabs\" + LocalizedFileNameProvider.GetLocalizedFileName("PointSideFacesTree_Tab1_2D_X.png");
        }
    }
}
