// Stand-in for the Composite UI Application Block, which no registry serves: a command runs its
// handlers when an event of one of its invokers is raised.
using System;

namespace Microsoft.Practices.CompositeUI.Commands
{
    public class Command
    {
        internal event EventHandler ExecuteAction;

        public void AddInvoker(object invoker, string eventName)
        {
            System.Reflection.EventInfo invokerEvent = invoker.GetType().GetEvent(eventName);
            invokerEvent.AddEventHandler(invoker, Delegate.CreateDelegate(invokerEvent.EventHandlerType, this, "Execute"));
        }

        private void Execute(object sender, EventArgs e)
        {
            if (ExecuteAction != null)
            {
                ExecuteAction(sender, e);
            }
        }
    }
}
