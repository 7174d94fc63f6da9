/* Stand-in for the bot host: the behaviour tree nodes the routine builds and the host ticks. */
using System;
using System.Threading.Tasks;

namespace TreeSharp
{
    public enum RunStatus
    {
        Success,
        Failure,
        Running
    }

    public abstract class Composite
    {
        public abstract RunStatus Tick(object context);
    }

    public class PrioritySelector : Composite
    {
        private readonly Composite[] _children;

        public PrioritySelector(params Composite[] children)
        {
            _children = children;
        }

        public override RunStatus Tick(object context)
        {
            foreach (var child in _children)
            {
                var status = child.Tick(context);
                if (status != RunStatus.Failure)
                {
                    return status;
                }
            }

            return RunStatus.Failure;
        }
    }

    public class Decorator : Composite
    {
        private readonly Func<object, bool> _condition;
        private readonly Composite _child;

        public Decorator(Composite child) : this(c => true, child)
        {
        }

        public Decorator(Func<object, bool> condition, Composite child)
        {
            _condition = condition;
            _child = child;
        }

        public override RunStatus Tick(object context)
        {
            return _condition(context) ? _child.Tick(context) : RunStatus.Failure;
        }
    }

    public class ActionRunCoroutine : Composite
    {
        private readonly Func<object, Task<bool>> _coroutine;

        public ActionRunCoroutine(Func<object, Task<bool>> coroutine)
        {
            _coroutine = coroutine;
        }

        public override RunStatus Tick(object context)
        {
            // Blocks on the task, so this node never returns Running, as the host's node does
            // while its coroutine waits.
            return _coroutine(context).GetAwaiter().GetResult() ? RunStatus.Success : RunStatus.Failure;
        }
    }

    public class Action : Composite
    {
        public override RunStatus Tick(object context)
        {
            // Does nothing and succeeds, whereas TreeSharp's Action runs the delegate it is built
            // with.
            return RunStatus.Success;
        }
    }
}
