using System;
using System.Windows.Input;

namespace REngineer_Panel.MVVM.Extension
{
    public class CBase : ICommand
    {
        private readonly Action<object> _execute;
        private readonly Func<bool> _canExecute;

        public CBase(Action<object> execute, Func<bool> canExecute)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        /// <summary>
        /// Raised through CommandManager, so buttons are queried again after input such as a drop.
        /// </summary>
        public event EventHandler? CanExecuteChanged
        {
            add => CommandManager.RequerySuggested += value;
            remove => CommandManager.RequerySuggested -= value;
        }

        public bool CanExecute(object? parameter) => _canExecute();

        public void Execute(object? parameter) => _execute(parameter!);
    }
}
