using Microsoft.Practices.CompositeUI;

namespace LansaNia.Infrastructure.Interface
{
    /// <summary>
    /// A child work item that builds its controller, injected with this work item, once it is added.
    /// </summary>
    public class ControlledWorkItem<TController> : WorkItem where TController : WorkItemController
    {
        public TController Controller { get; private set; }

        protected override void OnInitialized()
        {
            base.OnInitialized();
            Controller = Items.AddNew<TController>();
        }
    }
}
