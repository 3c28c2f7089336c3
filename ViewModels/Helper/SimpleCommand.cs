using System;
using System.Windows.Input;

namespace DeepL.ViewModels.Helper
{
    /// <summary>
    /// Runs the given action on every execution and can always execute.
    /// </summary>
    public class SimpleCommand : ICommand
    {
        private readonly Action action;

        public SimpleCommand() : this(() => { })
        {
        }

        public SimpleCommand(Action action) => this.action = action;

        public event EventHandler CanExecuteChanged
        {
            add { }
            remove { }
        }

        public bool CanExecute(object parameter) => true;

        public void Execute(object parameter) => action();
    }
}
