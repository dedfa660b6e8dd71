/*
 * Adapts a delegate to ICommand. Execute passes its parameter to the action given at construction.
 * CanExecuteChanged is forwarded to CommandManager.RequerySuggested only when a can-execute
 * predicate was supplied.
 */
using System;
using System.Windows.Input;

namespace GarneLio.GTD.Common.Controls
{
    public class RelayCommand : ICommand
    {
		#region Fields

		readonly Action<object> _execute;
        readonly Predicate<object> _canExecute;

	    #endregion // Fields

        #region Constructor

        public RelayCommand(Action<object> execute)
            : this(execute, null)
        {
        }

        public RelayCommand(Action<object> execute, Predicate<object> canExecute)
        {
            // A null action is rejected here, so Execute can call it without a check.
            _execute = execute ?? throw new ArgumentNullException("execute");
	        _canExecute = canExecute;
        }
        #endregion // Constructors

        #region ICommand Members

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public event EventHandler CanExecuteChanged
        {
            add
            {
                // Without a predicate no subscription is made, so WPF is never asked to requery
                // this command.
                if (_canExecute != null)
                    CommandManager.RequerySuggested += value;
            }
            remove
            {
                if (_canExecute != null)
                    CommandManager.RequerySuggested -= value;
            }
        }

        public void Execute(object parameter)
        {
            _execute(parameter);
        }

		#endregion // ICommand Members
    }
}
