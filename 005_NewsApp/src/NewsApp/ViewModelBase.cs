using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace NewsApp
{
    /// <summary>
    /// Base of the view models: property change notification and the Inactive flag that command
    /// predicates read (true while no operation runs).
    /// </summary>
    public abstract class ViewModelBase : INotifyPropertyChanged
    {
        private bool _inactive = true;

        public event PropertyChangedEventHandler PropertyChanged;

        public bool Inactive
        {
            get { return _inactive; }
            set
            {
                if (_inactive == value)
                    return;
                _inactive = value;
                OnPropertyChanged();
                ChangeCanExecute();
            }
        }

        /// <summary>
        /// Re-evaluates the commands' CanExecute; subclasses add their own commands.
        /// </summary>
        public virtual void ChangeCanExecute()
        {
        }

        protected void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
                return;
            field = value;
            OnPropertyChanged(propertyName);
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public static string GetPropertyName<T>(Expression<Func<T>> property)
        {
            var body = property.Body as MemberExpression ?? (property.Body as UnaryExpression)?.Operand as MemberExpression;
            return body?.Member.Name;
        }
    }
}
