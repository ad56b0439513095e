namespace DradeTia.Wpf.Styles;

public interface IThemeResources {
}

public enum ThemeType {
    Light,
    Dark
}

public class CommonTheme : IThemeResources {
}

public class LightTheme : IThemeResources {
}

public class DarkTheme : IThemeResources {
}

/// <summary>
/// Created only so that the runtime loads this assembly at start-up (see Preloader).
/// </summary>
public class WpfStylesPreload {
}
