namespace DradeTia.CommonControls.UI.DisplayModel;

/// <summary>
/// One item of a combo box: its key, the text shown and the value it stands for.
/// </summary>
public class DisplayModel<T>
{
    public string Key { get; }
    public string DisplayName { get; }
    public T Value { get; }

    public DisplayModel(string key, string displayName, T value)
    {
        Key = key;
        DisplayName = displayName;
        Value = value;
    }
}
