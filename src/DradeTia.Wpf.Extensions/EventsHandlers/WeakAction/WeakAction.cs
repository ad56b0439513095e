using System;
using System.Reflection;

namespace DradeTia.Wpf.Extensions.EventsHandlers.WeakAction;

/// <summary>
/// Holds the target of an action weakly, so that keeping the action does not keep its owner
/// alive. Once the owner is collected, Execute does nothing.
/// </summary>
public class WeakAction<T>
{
    private readonly WeakReference _target;
    private readonly MethodInfo _method;
    private readonly Action<T> _staticAction;

    public WeakAction(Action<T> action)
    {
        if (action.Target == null)
        {
            _staticAction = action;
        }
        else
        {
            _target = new WeakReference(action.Target);
            _method = action.Method;
        }
    }

    public void Execute(T parameter)
    {
        if (_staticAction != null)
        {
            _staticAction(parameter);
            return;
        }

        object target = _target.Target;
        if (target != null)
        {
            ((Action<T>)Delegate.CreateDelegate(typeof(Action<T>), target, _method))(parameter);
        }
    }
}
