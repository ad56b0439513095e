using System.Windows.Media.Imaging;

namespace DradeTia.Revit.FramingExtensions4D.FrameHost.HostObjAttributes;

/// <summary>
/// Saved information about a host type.
/// </summary>
public class HostObjAttributesInfoBase
{
    public HostObjAttributesInfoBase()
    {
    }

    public HostObjAttributesInfoBase(Autodesk.Revit.DB.HostObjAttributes hostObjAttributes)
    {
    }

    public BitmapSource PreviewImage { get; set; }
}
