using System;
using System.Windows.Input;

namespace DradeTia.Wpf.Extensions.Base;

/// <summary>
/// Command that runs the given action with the command parameter. Without a canExecute it can
/// always run.
/// </summary>
public class RelayCommandWithRS : ICommand
{
    private readonly Action<object> _execute;
    private readonly Func<object, bool> _canExecute;

#pragma warning disable CS0067 // no caller asks for a re-query
    public event EventHandler CanExecuteChanged;
#pragma warning restore CS0067

    public RelayCommandWithRS(Action<object> execute, Func<object, bool> canExecute = null)
    {
        _execute = execute;
        _canExecute = canExecute;
    }

    public bool CanExecute(object parameter)
    {
        return _canExecute == null || _canExecute(parameter);
    }

    public void Execute(object parameter)
    {
        _execute(parameter);
    }
}
