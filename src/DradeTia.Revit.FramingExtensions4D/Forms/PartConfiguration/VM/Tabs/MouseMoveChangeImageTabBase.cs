/*
 * Extends the add/remove tree tab with two preview pictures that follow the mouse. A subclass sets
 * BaseImagePath and BaseImageName and then calls SetDefaultImages. Every URI is the resolved
 * folder, then the name, then a _2D or _3D suffix, so the folder must end with a separator.
 * MouseEnterCommand receives a UiGroupCaption whose image fields select variant files, and
 * MouseLeaveCommand restores the defaults. GetBaseImagePath reads GLOBAL_STATE on every call, so
 * the pictures follow the tool type current at that moment.
 */
using DradeTia.CommonControls.UI.TreeConfiguration.Classes;
using DradeTia.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using DradeTia.Wpf.Extensions.Base;
using DradeTia.Wpf.Extensions.EventsHandlers.WeakAction;
using System;
using System.Windows.Input;
using System.Xml.Serialization;

namespace DradeTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
    public class MouseMoveChangeImageTabBase : TreeViewTabProviderWithAddRemove
    {
        public int SelectedTypeTabIndex { get; set; }

        /// <summary>
        /// A pack URI folder ending in a backslash. GetBaseImagePath swaps only its
        /// Resources\Images or NonSheathingParts\Images root, so the per-tool folders are used only
        /// when the path contains that exact root.
        /// </summary>
        public string BaseImagePath = "";

        /// <summary>
        /// The file stem shared by both images. For example, LConnectionTree_Tab2 yields
        /// LConnectionTree_Tab2_2D.png and LConnectionTree_Tab2_3D.png.
        /// </summary>
        public string BaseImageName = "";

        /// <summary>
        /// Passes null add and remove actions. Every tab class in this document derived from this
        /// base uses this constructor.
        /// </summary>
        public MouseMoveChangeImageTabBase() : base(null, null) { }

        public MouseMoveChangeImageTabBase(
            WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
            WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction)
            : base(addTabAction, removeTabAction)
        { }

        public MouseMoveChangeImageTabBase(
            WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
            WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction,
            WeakFunc<bool> canAddTab,
            WeakFunc<bool> canRemoveTab)
            : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        { }

        #region <<[ Image Change ]>>
        /// <summary>
        /// Also called by MouseLeave. It shows the unsuffixed _3D and _2D files.
        /// </summary>
        public void SetDefaultImages()
        {
            SetSecondaryImage("");
            SetPrimaryImage("");
        }

        /// <summary>
        /// Sets TabOutterImage. For example, with name X and parameter A the file is X_3D_A.png. A
        /// null, empty or whitespace parameter gives X_3D.png.
        /// </summary>
        private void SetSecondaryImage(string parameter)
        {
            if (!String.IsNullOrWhiteSpace(parameter))
            {
                TabOutterImage = GetBaseImagePath() + BaseImageName + "_3D_" + parameter + ".png";
            }
            else
            {
                TabOutterImage = GetBaseImagePath() + BaseImageName + "_3D.png";
            }
        }

        /// <summary>
        /// Rewrites the folder root according to the host type and IsSteelTool. For example, a
        /// steel tool on a Wood host turns ...Resources\Images\Tabs\T\ into
        /// ...Resources\ImagesM\Tabs\T\. String.Replace is ordinal and replaces every occurrence,
        /// and a path without the root is returned unchanged.
        /// </summary>
        private string GetBaseImagePath()
        {
            string commonPath = @"pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images";
            // A path containing NonSheathingParts uses a different root to replace and different
            // target folders.
            if (BaseImagePath.Contains(@"NonSheathingParts")) // Non Sheathing Image
            {
                commonPath = @"pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images";

                // When the host type is not Wood, IsSteelTool chooses between the FloorMetal and
                // FloorWood folders.
                if (GLOBAL_STATE.FRAME_HOST_TYPE != ToolTypeEnum.Wood) // Floor
                {
                    if (GLOBAL_STATE.IsSteelTool()) // Metal
                    {
                        return BaseImagePath.Replace(commonPath, @"pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\ImagesFloorMetal");
                    }
                    else
                    {
                        return BaseImagePath.Replace(commonPath, @"pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\ImagesFloorWood");
                    }
                }
                else
                {
                    if (GLOBAL_STATE.IsSteelTool()) // Metal
                    {
                        return BaseImagePath.Replace(commonPath, @"pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\ImagesM");
                    }
                }
            }
            else //Sheathing Image
            {
                if (GLOBAL_STATE.FRAME_HOST_TYPE != ToolTypeEnum.Wood) // Floor
                {
                    if (GLOBAL_STATE.IsSteelTool()) // Metal
                    {
                        return BaseImagePath.Replace(commonPath, @"pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\ImagesFloorMetal");
                    }
                    else
                    {
                        return BaseImagePath.Replace(commonPath, @"pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\ImagesFloorWood");
                    }
                }
                else
                {
                    if (GLOBAL_STATE.IsSteelTool()) // Metal
                    {
                        return BaseImagePath.Replace(commonPath, @"pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\ImagesM");
                    }
                }
            }

            // Reached when the host type is Wood and IsSteelTool is false, in either branch.
            return BaseImagePath;
        }

        /// <summary>
        /// Sets TabInnerImage in the same way as the secondary image, using a _2D suffix. For
        /// example, X with B gives X_2D_B.png.
        /// </summary>
        private void SetPrimaryImage(string parameter)
        {
            if (!String.IsNullOrWhiteSpace(parameter))
            {
                TabInnerImage = GetBaseImagePath() + BaseImageName + "_2D_" + parameter + ".png";
            }
            else
            {
                TabInnerImage = GetBaseImagePath() + BaseImageName + "_2D.png";
            }
        }
        #endregion

        #region <<[ Commands ]>>
        private ICommand _mouseEnterCommand;
        [XmlIgnore]
        public ICommand MouseEnterCommand
        {
            get
            {
                if (_mouseEnterCommand == null)
                {
                    // Created lazily on the first get. The setter lets a caller replace the
                    // command, and a replacement set to null is recreated on the next get.
                    _mouseEnterCommand = new RelayCommandWithRS((param) => MouseEnter(param));
                }
                return _mouseEnterCommand;
            }
            set
            {
                _mouseEnterCommand = value;
            }
        }

        private ICommand _mouseLeaveCommand;
        [XmlIgnore]
        public ICommand MouseLeaveCommand
        {
            get
            {
                if (_mouseLeaveCommand == null)
                {
                    _mouseLeaveCommand = new RelayCommandWithRS((param) => MouseLeave(param));
                }
                return _mouseLeaveCommand;
            }
            set
            {
                _mouseLeaveCommand = value;
            }
        }
        #endregion

        #region <<[ Commands Methods ]>>
        /// <summary>
        /// Any parameter that is not a UiGroupCaption is ignored. The primary image is set before
        /// the secondary one, so an exception between the two leaves a mixed pair, because
        /// exceptions are caught and discarded.
        /// </summary>
        private void MouseEnter(object param)
        {
            try
            {
                if (param != null)
                {
                    if (param is UiGroupCaption dataContext)
                    {
                        // A blank DisplayImage falls back to the default 2D file rather than
                        // keeping the previous hover image.
                        if (!String.IsNullOrWhiteSpace(dataContext.DisplayImage))
                        {
                            SetPrimaryImage(dataContext.DisplayImage);
                        }
                        else
                        {
                            SetPrimaryImage("");
                        }

                        if (!String.IsNullOrWhiteSpace(dataContext.DisplayImageSecondary))
                        {
                            SetSecondaryImage(dataContext.DisplayImageSecondary);
                        }
                        else
                        {
                            SetSecondaryImage("");
                        }

                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// The parameter is ignored, and both images always return to their defaults.
        /// </summary>
        private void MouseLeave(object param)
        {
            SetDefaultImages();
        }
        #endregion
    }
}
