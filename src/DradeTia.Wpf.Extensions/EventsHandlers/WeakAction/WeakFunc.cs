using System;
using System.Reflection;

namespace DradeTia.Wpf.Extensions.EventsHandlers.WeakAction;

/// <summary>
/// Holds the target of a function weakly, like WeakAction. Once the owner is collected, Execute
/// returns the default value.
/// </summary>
public class WeakFunc<TResult>
{
    private readonly WeakReference _target;
    private readonly MethodInfo _method;
    private readonly Func<TResult> _staticFunc;

    public WeakFunc(Func<TResult> func)
    {
        if (func.Target == null)
        {
            _staticFunc = func;
        }
        else
        {
            _target = new WeakReference(func.Target);
            _method = func.Method;
        }
    }

    public TResult Execute()
    {
        if (_staticFunc != null)
        {
            return _staticFunc();
        }

        object target = _target.Target;
        if (target == null)
        {
            return default;
        }
        return ((Func<TResult>)Delegate.CreateDelegate(typeof(Func<TResult>), target, _method))();
    }
}
