/*
 * Lets the user edit rebar image options in a modal window. Options loaded through
 * RebarImageOptionsProvider are passed to a view model. The resources from Templates.xaml are
 * merged into the window, and the window is tied to an XML settings file by name. The options are
 * saved back only when the dialog is accepted.
 */
using DradeTia.Common.UI;
using DradeTia.Revit.FramingExtensions4D;
using DradeTia.Revit.FramingExtensions4D.Classes.Framing.FramingServices.FrameSupport.View;
using DradeTia.Utilities.AppDomainUtils;
using DradeTia.WorkshopDrawings.Image;
using System;
using System.Text;
using System.Windows;

namespace DradeTia.Revit.SmartAssemblies.TMP.Rebars.Options
{
 public class ImageGeneratorOptionsSevice
  {
    public static void ShowConfigurationWindow()
    {
      RebarImageOptionsProvider provider = new();
      var window = new TemplateWindowHost()
      {
        Title = Ac.Mui.Localization.GetString("cRebarImagesOptions")
      };

      var options = provider.Get();
      window.DataContext = new ImageGeneratorOptionsVm(options);

      // The merge happens before ShowDialog, so the resources from Templates.xaml are present when
      // the window's content first loads.
      SetTemplateDictionaries(window);

      window.SizeToContent = SizeToContent.WidthAndHeight;


      ConfigurabelWindowSettingsAutomatic.BindWindowSettingsToFile(window, "RebarImageConfiguration.xml", true, true);

      var result = window.ShowDialog();



      // ShowDialog returns a nullable bool, so only an explicit true saves; both false and null
      // skip the save.
      if (result == true)
      {
        provider.Persist(options);
      }
    }




    static void SetTemplateDictionaries(TemplateWindowHost window)
    {
      var dic = new ResourceDictionary()
      {
        Source = new Uri("pack://application:,,,/DradeTia.Revit.SmartAssemblies;component\\TMP\\Rebars\\Options\\Templates.xaml", UriKind.RelativeOrAbsolute)
      };

      window.Resources.MergedDictionaries.Add(dic);
    }
  }
}
