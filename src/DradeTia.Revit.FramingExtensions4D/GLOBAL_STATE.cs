using Autodesk.Revit.DB.Structure;

namespace DradeTia.Revit.FramingExtensions4D;

public enum ToolTypeEnum
{
    Wood,
    Floor,
    Roof
}

/// <summary>
/// State of the running framing tool: the host it frames and the structural material it uses.
/// </summary>
public static class GLOBAL_STATE
{
    /// <summary>
    /// Wood stands for walls.
    /// </summary>
    public static ToolTypeEnum FRAME_HOST_TYPE = ToolTypeEnum.Wood;

    public static StructuralMaterialType MATERIAL_TYPE = StructuralMaterialType.Wood;

    public static bool IsSteelTool()
    {
        return MATERIAL_TYPE == StructuralMaterialType.Steel;
    }

    public static bool IsConcreteTool()
    {
        return MATERIAL_TYPE == StructuralMaterialType.Concrete;
    }

    public static bool IsRoof()
    {
        return FRAME_HOST_TYPE == ToolTypeEnum.Roof;
    }

    public static string GetFrameHostString()
    {
        return FRAME_HOST_TYPE switch
        {
            ToolTypeEnum.Floor => "Floor",
            ToolTypeEnum.Roof => "Roof",
            _ => "Wall"
        };
    }
}
