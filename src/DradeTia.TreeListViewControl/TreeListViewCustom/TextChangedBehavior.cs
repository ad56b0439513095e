namespace DradeTia.TreeListViewControl.TreeListViewCustom;

/// <summary>
/// Created only so that the runtime loads this assembly at start-up (see Preloader).
/// </summary>
public class TextChangedBehavior
{
}
