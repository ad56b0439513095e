/*
 * Code-behind for a WPF user control whose constructor only loads the XAML-defined content.
 */
using System.Windows;
using System.Windows.Controls;

namespace DradeTia.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// Логика взаимодействия для UserControl2.xaml
    /// </summary>
    public partial class UserControl2 : UserControl
    {
        public UserControl2()
        {
            InitializeComponent();
        }
    }
}
