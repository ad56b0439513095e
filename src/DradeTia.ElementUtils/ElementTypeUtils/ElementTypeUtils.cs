using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Autodesk.Revit.DB;

namespace DradeTia.ElementUtils.ElementTypeUtils;

public static class ElementTypeUtils
{
    /// <summary>
    /// The type's preview picture at the given size, or at the second size when Revit gives none
    /// at the first; null when the type has no preview.
    /// </summary>
    public static ImageSource GetPreviewImage(ElementType elementType, Size size, Size size2)
    {
        using Bitmap bitmap = elementType.GetPreviewImage(size) ?? elementType.GetPreviewImage(size2);
        if (bitmap == null)
        {
            return null;
        }

        using MemoryStream stream = new MemoryStream();
        bitmap.Save(stream, ImageFormat.Png);
        stream.Position = 0;
        return BitmapFrame.Create(stream, BitmapCreateOptions.None, BitmapCacheOption.OnLoad);
    }
}
