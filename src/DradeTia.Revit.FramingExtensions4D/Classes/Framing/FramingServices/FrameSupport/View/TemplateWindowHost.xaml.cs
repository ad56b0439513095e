using System.Windows;

namespace DradeTia.Revit.FramingExtensions4D.Classes.Framing.FramingServices.FrameSupport.View
{
    /// <summary>
    /// Shows its DataContext through the DataTemplates of its merged dictionaries; OK confirms the
    /// dialog, Cancel closes it unconfirmed.
    /// </summary>
    public partial class TemplateWindowHost : Window
    {
        public TemplateWindowHost()
        {
            InitializeComponent();
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
