/*
 * A base for bindable objects. SetProperty writes a field only when the new value differs under
 * the type's default equality, and then raises PropertyChanged with the caller's property name.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Syrovex.NewsApp.Util
{
    /// <summary>
    /// A bindable object: SetProperty stores a changed value and tells the bindings.
    /// </summary>
    public abstract class CObservable : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Returns false and raises nothing when the values are equal; for example, setting 3 over
        /// 3 changes nothing.
        /// </summary>
        protected bool SetProperty<T>(ref T oField, T oValue, [CallerMemberName] string strPropertyName = "")
        {
            if (EqualityComparer<T>.Default.Equals(oField, oValue))
                return false;
            oField = oValue;
            NotifyPropertyChanged(strPropertyName);
            return true;
        }

        protected void NotifyPropertyChanged([CallerMemberName] string strPropertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(strPropertyName));
        }
    }
}
