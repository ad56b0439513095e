/*
 * Code-behind for a WPF window that exposes a bindable EndType, starting at FrameEndType._0Y2X,
 * and announces each assignment through INotifyPropertyChanged.
 */
using DradeTia.Revit.FramingExtensions4D.FramingJoins;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace DradeTia.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// Логика взаимодействия для UserControl1.xaml
    /// </summary>
    public partial class UserControl1 : Window, INotifyPropertyChanged
    {
        public UserControl1()
        {
            InitializeComponent();
        }

 
        private FrameEndType _endType=FrameEndType._0Y2X;
        public FrameEndType EndType
        {
            get => this._endType;
            // The event fires on every set, even when the new value equals the current one.
            set
            {
                this._endType = value;
                this.RaisePropertyChanged("EndType");
            }
        }

        public event PropertyChangedEventHandler? PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            // Copying the delegate to a local first avoids a race where the last subscriber
            // detaches between the null check and the call.
            PropertyChangedEventHandler? handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

 
    }
}
