/*
 * Base class for INotifyPropertyChanged: subclasses call RaisePropertyChange with a property name
 * to notify listeners, and nothing happens when no handler is attached.
 */
using System.ComponentModel;

namespace VelleLio.Silverlight.Controls.Core
{
    public class PropertyChange : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public void RaisePropertyChange(string Propiedad)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(Propiedad));
            }
        }
    }
}
