namespace DradeTia.Microsoft.Xaml.Behaviors.Media;

/// <summary>
/// Created only so that the runtime loads this assembly at start-up (see Preloader).
/// </summary>
public class PlaySoundAction
{
}
