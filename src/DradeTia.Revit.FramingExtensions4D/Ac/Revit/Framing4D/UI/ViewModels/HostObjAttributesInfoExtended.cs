/*
 * Extends the host attributes info with the Revit host type it was built from, a lazily built
 * preview image and a curtain-wall flag for the UI. The host type and preview are not serialized.
 * After deserialization only CurtainWallCenterlineIsInCoreLayer and the base data come back, so no
 * preview is built and the curtain settings stay collapsed.
 */
using System.Windows;
using System.Xml.Serialization;

using Autodesk.Revit.DB;

using DradeTia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;
using DradeTia.Revit.FramingExtensions4D.FrameHost.HostObjAttributes;

using WFImage = System.Drawing.Image;

namespace Ac.Revit.Framing4D.UI.ViewModels;

/// <summary>
///         Display current element hosted properties.
/// </summary>
public class HostObjAttributesInfoExtended : HostObjAttributesInfoBase
{
    private System.Windows.Media.Imaging.BitmapSource _previewImage = null;
    [XmlIgnore]
    public new System.Windows.Media.Imaging.BitmapSource PreviewImage
    {
        get
        {
            // The image is built on the first read and cached; if the utility returns something
            // other than a BitmapSource, the as cast yields null and the next read tries again.
            if (_previewImage is null && FrameHostType is not null)
            {
                _previewImage = DradeTia.ElementUtils.ElementTypeUtils.ElementTypeUtils.GetPreviewImage(FrameHostType,
                    new System.Drawing.Size(256, 256),
                    new System.Drawing.Size(32, 32)) as System.Windows.Media.Imaging.BitmapSource;
            }

            return _previewImage;
        }

        set => _previewImage = value;
    }

    public HostObjAttributesInfoExtended()
    {
    }

    [XmlIgnore]
    public HostObjAttributes FrameHostType { get; set; } = null;


    /// <summary>
    /// Visible only for a WallType whose Kind is Curtain; any other host type, or null, collapses
    /// it.
    /// </summary>
    [XmlIgnore]
    public Visibility IsCurtainWallSettingsVisible => (FrameHostType is WallType wt && wt.Kind == WallKind.Curtain) ? Visibility.Visible : Visibility.Collapsed;

    public bool CurtainWallCenterlineIsInCoreLayer { get; set; }

    public HostObjAttributesInfoExtended(HostObjAttributes frameHostType, bool curtainWallCenterlineIsInCoreLayer) : base(frameHostType)
    {
        CurtainWallCenterlineIsInCoreLayer = curtainWallCenterlineIsInCoreLayer;
        FrameHostType = frameHostType;
    }
}
