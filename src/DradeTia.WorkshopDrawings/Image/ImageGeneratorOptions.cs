namespace DradeTia.WorkshopDrawings.Image;

/// <summary>
/// Options of the rebar image generator, saved as XML; a new instance holds the defaults.
/// </summary>
public class ImageGeneratorOptions
{
}

/// <summary>
/// Wraps the options being edited, so that edits land in that same instance.
/// </summary>
public class ImageGeneratorOptionsVm(ImageGeneratorOptions options)
{
    public ImageGeneratorOptions Options { get; } = options;
}
