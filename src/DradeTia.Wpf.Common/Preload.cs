namespace DradeTia.Wpf.Common;

/// <summary>
/// Created only so that the runtime loads this assembly at start-up (see Preloader).
/// </summary>
public class Preload
{
}
