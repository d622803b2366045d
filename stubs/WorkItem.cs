// Stand-in for the Composite UI Application Block, which no registry serves: a work item holds the
// services, objects, views, workspaces and UI sites of one scope, and builds objects with their
// injections, event publications, subscriptions and command handlers joined.
using System;
using System.Linq;
using System.Reflection;
using Microsoft.Practices.CompositeUI.Commands;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.UIElements;
using Microsoft.Practices.CompositeUI.WinForms;
using Microsoft.Practices.ObjectBuilder;

namespace Microsoft.Practices.CompositeUI
{
    public class WorkItem
    {
        private readonly ManagedObjectCollection<Command> _commands;
        private readonly ManagedObjectCollection<EventTopic> _eventTopics;

        public WorkItem()
        {
            Services = new ManagedObjectCollection<object>(this, w => w.Services);
            Items = new ManagedObjectCollection<object>(this, w => w.Items);
            SmartParts = new ManagedObjectCollection<object>(this, w => w.SmartParts);
            WorkItems = new ManagedObjectCollection<WorkItem>(this, w => w.WorkItems);
            Workspaces = new ManagedObjectCollection<DeckWorkspace>(this, w => w.Workspaces);
            UIExtensionSites = new ManagedObjectCollection<UIExtensionSite>(this, w => w.UIExtensionSites);
            _commands = new ManagedObjectCollection<Command>(this, w => w.Commands, () => new Command());
            _eventTopics = new ManagedObjectCollection<EventTopic>(this, w => w._eventTopics, () => new EventTopic());
        }

        public WorkItem Parent { get; private set; }
        public ManagedObjectCollection<object> Services { get; private set; }
        public ManagedObjectCollection<object> Items { get; private set; }
        public ManagedObjectCollection<object> SmartParts { get; private set; }
        public ManagedObjectCollection<WorkItem> WorkItems { get; private set; }
        public ManagedObjectCollection<DeckWorkspace> Workspaces { get; private set; }
        public ManagedObjectCollection<UIExtensionSite> UIExtensionSites { get; private set; }

        /// <summary>
        /// Commands and event topics live in the root work item, so every scope shares them.
        /// </summary>
        public ManagedObjectCollection<Command> Commands
        {
            get { return Parent == null ? _commands : Parent.Commands; }
        }

        private ManagedObjectCollection<EventTopic> EventTopics
        {
            get { return Parent == null ? _eventTopics : Parent.EventTopics; }
        }

        protected virtual void OnInitialized()
        {
        }

        internal object Build(Type type)
        {
            ConstructorInfo constructor = type.GetConstructors().FirstOrDefault(c => c.IsDefined(typeof(InjectionConstructorAttribute), false))
                ?? type.GetConstructor(Type.EmptyTypes);
            object built = constructor.Invoke(constructor.GetParameters().Select(p => Resolve(p.ParameterType)).ToArray());
            WorkItem child = built as WorkItem;
            if (child != null)
            {
                child.Parent = this;
            }
            foreach (PropertyInfo property in type.GetProperties())
            {
                if (property.IsDefined(typeof(ServiceDependencyAttribute), true))
                {
                    property.SetValue(built, Resolve(property.PropertyType));
                }
                else if (property.IsDefined(typeof(CreateNewAttribute), true))
                {
                    property.SetValue(built, Items.AddNew(property.PropertyType));
                }
            }
            foreach (EventInfo publication in type.GetEvents())
            {
                foreach (EventPublicationAttribute attribute in publication.GetCustomAttributes(typeof(EventPublicationAttribute), true))
                {
                    publication.AddEventHandler(built, EventTopics[attribute.Topic].Publisher(publication.EventHandlerType));
                }
            }
            foreach (MethodInfo method in type.GetMethods())
            {
                foreach (EventSubscriptionAttribute attribute in method.GetCustomAttributes(typeof(EventSubscriptionAttribute), true))
                {
                    EventTopics[attribute.Topic].Subscribe(built, method);
                }
                foreach (CommandHandlerAttribute attribute in method.GetCustomAttributes(typeof(CommandHandlerAttribute), true))
                {
                    Commands[attribute.CommandName].ExecuteAction += (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), built, method);
                }
            }
            if (child != null)
            {
                child.OnInitialized();
            }
            return built;
        }

        private object Resolve(Type type)
        {
            // A service registered neither here nor in a parent resolves to null in this stub,
            // whereas a required service dependency in the Composite UI Application Block throws.
            return type.IsInstanceOfType(this) ? this : Services[type];
        }
    }
}
