// Stand-in for the Revit API (Revit cannot be had here).
namespace Autodesk.Revit.DB.Structure
{
    public enum StructuralMaterialType
    {
        Undefined,
        Steel,
        Concrete,
        Wood
    }
}
