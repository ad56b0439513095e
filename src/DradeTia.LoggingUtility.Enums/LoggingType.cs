/*
 * Logging severity kinds, each with its display label in a Description attribute.
 */
using System.ComponentModel;

namespace DradeTia.LoggingUtility.Enums;

public enum LoggingType
{
    [Description("EMPTY")]
    Empty = 0,
    /// <summary>
    /// Later members count up from Empty's 0, so HardError is 4.
    /// </summary>
    [Description("DEBUG")]
    Debug,
    [Description("ERROR")]
    Error,
    [Description("SOFT ERROR")]
    SoftError,
    [Description("HARD ERROR")]
    HardError
}
