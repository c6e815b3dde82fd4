/*
 * Base class for models that raise PropertyChanged; subclasses call OnPropertyChanged with the
 * changed property's name.
 */
using System.ComponentModel;

namespace Utility.Model
{
    public class ModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string propertyName)
        {
            // With no subscribers the event is null, so the call is skipped.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
