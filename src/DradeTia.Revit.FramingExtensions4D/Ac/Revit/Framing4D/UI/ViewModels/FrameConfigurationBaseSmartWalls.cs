/*
 * Extends the frame configuration with a wall thickness given at construction; ThicknessApi is not
 * serialized, so a deserialized entry keeps -1 and its DisplayName falls back to Name.
 */
using System.Xml.Serialization;

using DradeTia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;

namespace Ac.Revit.Framing4D.UI.ViewModels;

public class FrameConfigurationBaseSmartWalls : FrameConfigurationBase
{
    [XmlIgnore]
    public double ThicknessApi = -1d;

    public FrameConfigurationBaseSmartWalls()
    {
    }

    public FrameConfigurationBaseSmartWalls(
        string name,
        string guid,
        ConfigurationType configurationType,
        int structuralMaterialType,
        double thicknessApi) : base(name, guid, configurationType, structuralMaterialType)
    {
        ThicknessApi = thicknessApi;
    }
}
