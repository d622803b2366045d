// Stand-in for the Composite UI Application Block, which no registry serves: the attributes that
// this project's code puts on its classes, read by WorkItem when it builds an object.
using System;

namespace Microsoft.Practices.CompositeUI
{
    public class ServiceDependencyAttribute : Attribute
    {
    }

    public class CreateNewAttribute : Attribute
    {
    }

    public class ServiceAttribute : Attribute
    {
        public ServiceAttribute(Type registerAs)
        {
            RegisterAs = registerAs;
        }

        public Type RegisterAs { get; private set; }
    }
}

namespace Microsoft.Practices.ObjectBuilder
{
    public class InjectionConstructorAttribute : Attribute
    {
    }
}

namespace Microsoft.Practices.CompositeUI.Commands
{
    public class CommandHandlerAttribute : Attribute
    {
        public CommandHandlerAttribute(string commandName)
        {
            CommandName = commandName;
        }

        public string CommandName { get; private set; }
    }
}

namespace Microsoft.Practices.CompositeUI.EventBroker
{
    public enum PublicationScope { Global }

    public enum ThreadOption { UserInterface }

    public class EventPublicationAttribute : Attribute
    {
        public EventPublicationAttribute(string topic, PublicationScope scope)
        {
            Topic = topic;
        }

        public string Topic { get; private set; }
    }

    public class EventSubscriptionAttribute : Attribute
    {
        /// <summary>
        /// UserInterface, the only thread option, runs the handler on the thread that built the subscriber.
        /// </summary>
        public EventSubscriptionAttribute(string topic, ThreadOption thread)
        {
            Topic = topic;
        }

        public string Topic { get; private set; }
    }
}
