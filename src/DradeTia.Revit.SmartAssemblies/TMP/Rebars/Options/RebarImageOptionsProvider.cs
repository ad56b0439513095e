/*
 * Reads and writes ImageGeneratorOptions as XML in RebarImageConfiguration.xml under the workshop
 * and dimensioning root folder. An Assemblies subfolder is added when the app domain check passes.
 */
using DradeTia.Revit.FramingExtensions4D;
using DradeTia.Utilities.AppDomainUtils;
using DradeTia.WorkshopDrawings.Image;
using System.IO;

namespace DradeTia.Revit.SmartAssemblies.TMP.Rebars.Options
{
  public class RebarImageOptionsProvider
  {
    private readonly string _path;

    public RebarImageOptionsProvider()
    {

      _path = GLOBAL_PARAMETERS.GetRootFolderOfWorkshopAndDimensioning();
      // The folder is fixed once here, so Get and Persist on one instance always use the same
      // file.
      if (ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation())
      {
        _path = Path.Combine(_path,"Assemblies");
      }
    }

    public ImageGeneratorOptions Get()
    {
      var options = ApplicationData.DeserializeXmlFromPath(typeof(ImageGeneratorOptions), GetFullPath(), false) as ImageGeneratorOptions;

      // The "as" cast gives null for a missing result or another type, and defaults replace it.
      if (options == null)
      {
        options = new ImageGeneratorOptions();
      }

      return options;
    }

    public void Persist(ImageGeneratorOptions options)
    {
      ApplicationData.SerializeXmlWithPath(options, GetFullPath());
    }
    string GetFullPath()
    {
      return Path.Combine(_path, "RebarImageConfiguration.xml");
    }
  }
}
