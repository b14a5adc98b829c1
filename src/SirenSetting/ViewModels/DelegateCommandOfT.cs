/*
 * Adapts a typed action and an optional predicate to ICommand: each call casts the object
 * parameter to T, and CanExecute re-queries come from CommandManager.
 */
using System;
using System.Windows.Input;

namespace SirenSetting.ViewModels
{
    /// <summary>
    /// ICommand over a typed action; without a canExecute delegate it can always execute.
    /// </summary>
    public class DelegateCommand<T> : ICommand
    {
        private readonly Action<T> _executeMethod;
        private readonly Func<T, bool> _canExecuteMethod;

        /// <summary>
        /// Subscribers join CommandManager.RequerySuggested, so WPF asks CanExecute again after its
        /// own input events.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public DelegateCommand(Action<T> executeMethod)
            : this(executeMethod, null) { }

        public DelegateCommand(Action<T> executeMethod, Func<T, bool> canExecuteMethod)
        {
            // A null action fails here at construction rather than later at Execute.
            _executeMethod = executeMethod ?? throw new ArgumentNullException(nameof(executeMethod));
            _canExecuteMethod = canExecuteMethod;
        }

        public bool CanExecute(object parameter)
        {
            // The parameter must be a T, or null when T is a reference type, otherwise the cast
            // throws.
            return _canExecuteMethod == null || _canExecuteMethod((T)parameter);
        }

        public void Execute(object parameter)
        {
            _executeMethod((T)parameter);
        }
    }
}
