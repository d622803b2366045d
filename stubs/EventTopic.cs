// Stand-in for the Composite UI Application Block, which no registry serves: one event topic joins
// the events published under its name to the methods subscribed to it, whatever order they came in.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;

namespace Microsoft.Practices.CompositeUI.EventBroker
{
    public class EventTopic
    {
        private readonly List<Action<object, EventArgs>> _subscribers = new List<Action<object, EventArgs>>();

        internal Delegate Publisher(Type handlerType)
        {
            return Delegate.CreateDelegate(handlerType, this, "Fire");
        }

        /// <summary>
        /// The handler runs through the synchronization context of the thread that built the
        /// subscriber, which is the UI thread once a control exists on it.
        /// </summary>
        internal void Subscribe(object subscriber, MethodInfo handler)
        {
            SynchronizationContext context = SynchronizationContext.Current ?? new SynchronizationContext();
            _subscribers.Add((sender, e) => context.Send(state => handler.Invoke(subscriber, new[] { sender, e }), null));
        }

        private void Fire(object sender, EventArgs e)
        {
            foreach (Action<object, EventArgs> subscriber in _subscribers.ToArray())
            {
                subscriber(sender, e);
            }
        }
    }
}
