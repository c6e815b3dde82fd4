/*
 * Selectable named item that sends a change notification through the base class whenever its
 * selection flag is set.
 */
namespace Utility.Model
{
    public class IDModel : ModelBase
    {
        private bool isSelected;

        public string Name { get; set; }
        public bool IsSelected
        {
            get
            {
                return isSelected;
            }
            set
            {
                // The field is set before the notification, so anything reacting to it reads the
                // new value; it is raised even when the value does not change.
                this.isSelected = value;
                OnPropertyChanged("IsSelected");
            }
        }
    }
}
