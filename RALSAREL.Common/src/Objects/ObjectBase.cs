using System;
using System.ComponentModel;

namespace RALSAREL.Common.Objects
{
    /// <summary>
    /// Base of the database row types: tells bound controls which column changed.
    /// </summary>
    [Serializable]
    public class ObjectBase : INotifyPropertyChanged
    {
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
