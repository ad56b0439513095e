/*
 * Holds one named frame configuration entry with its name, guid, configuration type and structural
 * material. It is shaped for XmlSerializer through public settable members and a parameterless
 * constructor. DisplayName is left out of serialization and falls back to Name when unset. GetNone
 * builds the placeholder entry for the empty choice.
 */
using System.Windows;
using System.Xml.Serialization;

using Autodesk.Revit.DB.Structure;

using DradeTia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;
using DradeTia.Revit.FramingExtensions4D.Classes.Utils;
using DradeTia.Revit.FramingExtensions4D.FrameHost.HostObjAttributes;

using WFImage = System.Drawing.Image;

namespace Ac.Revit.Framing4D.UI.ViewModels;

public class FrameConfigurationBase
{
    private string _name;
    private string _displayName;

    public ConfigurationType Ct
    {
        get => _ct;
        set => _ct = value;
    }

    private string _guid;
    private ConfigurationType _ct;

    public string Name
    {
        get => _name;
        set => _name = value;
    }

    [XmlIgnore]
    public string DisplayName
    {
        get
        {
            // Null, empty or whitespace display text counts as unset, so an entry created without
            // displayName shows its Name.
            if (string.IsNullOrWhiteSpace(_displayName))
            {
                return Name;
            }

            return _displayName;
        }
        set => _displayName = value;
    }

    public string Guid
    {
        get => _guid;
        set => _guid = value;
    }


    /// <summary>
    /// This is a public field, so XmlSerializer writes and reads it with the properties; it stays
    /// Wood unless a constructor sets it.
    /// </summary>
    public StructuralMaterialType StrMaterialType = StructuralMaterialType.Wood;


    public FrameConfigurationBase()
    {
    }

    public FrameConfigurationBase(
        string name,
        string guid,
        ConfigurationType configurationType,
        int structuralMaterialType,
        string displayName = null)
    {
        _name = name;
        _guid = guid;
        Ct = configurationType;

        _displayName = displayName;
        try
        {
            // An int outside the enum's defined values is stored as is, since an enum cast does
            // not check range.
            StrMaterialType = (StructuralMaterialType)structuralMaterialType;
        }
        catch
        {
            // ignored
        }
    }


    public static FrameConfigurationBase GetNone()
    {
        // Guid "-1", type NONE and Undefined material mark the placeholder; displayName stays
        // null, so DisplayName returns the NONE description.
        return new(
            GetNoneString(),
            "-1",
            ConfigurationType.NONE,
            (int)StructuralMaterialType.Undefined
        );
    }


    public static string GetNoneString()
    {
        return ConfigurationType.NONE.GetDescription();
    }
}
