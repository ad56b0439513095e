namespace DradeTia.WorkshopDrawings.Assembly.Log;

/// <summary>
/// Kind of an entry in the assembly error report.
/// </summary>
public enum ReportItemType
{
    Error
}
