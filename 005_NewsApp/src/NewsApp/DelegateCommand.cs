/*
 * Wraps delegates as ICommand so view models can bind buttons to plain methods. One version runs a
 * parameterless action and the other passes the command parameter cast to T. CanExecuteChanged is
 * raised only when the owner calls ChangeCanExecute.
 */
using System;
using System.Windows.Input;

namespace NewsApp
{
    /// <summary>
    /// ICommand that runs an action; the optional predicate decides CanExecute.
    /// </summary>
    public class DelegateCommand : ICommand
    {
        private readonly Action _execute;
        private readonly Func<bool> _canExecute;

        public DelegateCommand(Action execute, Func<bool> canExecute = null)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            // Without a predicate the command is always executable.
            return _canExecute == null || _canExecute();
        }

        public void Execute(object parameter)
        {
            _execute();
        }

        public void ChangeCanExecute()
        {
            // Nothing else raises CanExecuteChanged, so the owner must call this whenever the
            // predicate's answer may have changed.
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// ICommand that runs an action with the command parameter.
    /// </summary>
    public class DelegateCommand<T> : ICommand
    {
        private readonly Action<T> _execute;
        private readonly Func<T, bool> _canExecute;

        public DelegateCommand(Action<T> execute, Func<T, bool> canExecute = null)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            // The parameter is cast straight to T before the predicate sees it.
            return _canExecute == null || _canExecute((T)parameter);
        }

        public void Execute(object parameter)
        {
            // A null parameter becomes default(T), for example 0 for int, so a value-type T does
            // not fail on the unboxing cast.
            _execute(parameter == null ? default(T) : (T)parameter);
        }

        public void ChangeCanExecute()
        {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
