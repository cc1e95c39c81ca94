/*
 * Gives models change notice: SetField stores a value and raises PropertyChanged under the given
 * name, but only when the value differs by the type's default equality.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace FileViewer.Models
{
    /// <summary>
    /// A model that raises PropertyChanged when one of its values changes.
    /// </summary>
    public abstract class NotifyingModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        protected bool SetField<T>(ref T field, T value, string propertyName)
        {
            // An equal value returns false and raises nothing, so setting a property to the value
            // it already holds notifies no one.
            if(EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }
    }
}
