using System.ComponentModel;

namespace Apply.Core.Entities
{
    /// <summary>
    /// Base of the entities that views bind to and that raise their own change notifications.
    /// </summary>
    public abstract class BaseNotifiedEntity : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
