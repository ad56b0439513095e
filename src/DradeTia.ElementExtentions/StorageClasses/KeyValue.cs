namespace DradeTia.ElementExtentions.StorageClasses;

/// <summary>
/// A setting stored on an element.
/// </summary>
public class KeyValue
{
}
