using System.Windows;

namespace DradeTia.Revit.FramingExtensions4D.Classes.Framing.FramingServices.FrameSupport.View
{
    /// <summary>
    /// Shows its DataContext through the DataTemplates of its merged dictionaries.
    /// </summary>
    public partial class TemplateWindowHost : Window
    {
        public TemplateWindowHost()
        {
            InitializeComponent();
        }
    }
}
