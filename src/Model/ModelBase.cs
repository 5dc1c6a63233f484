using System.ComponentModel;

namespace ZenteLix.Model
{
    /// <summary>
    /// Base of the models that pages bind to: raises PropertyChanged.
    /// </summary>
    public class ModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
