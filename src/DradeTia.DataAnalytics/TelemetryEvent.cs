namespace DradeTia.DataAnalytics;

/// <summary>
/// One usage event. Creating it sends nothing.
/// </summary>
public class TelemetryEvent
{
    public string Name { get; private set; }
    public string Category { get; private set; }
    public int Value { get; private set; }

    public static TelemetryEvent Create(string name, string category, int value)
    {
        return new TelemetryEvent { Name = name, Category = category, Value = value };
    }
}
