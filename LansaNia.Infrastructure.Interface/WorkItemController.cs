using Microsoft.Practices.CompositeUI;

namespace LansaNia.Infrastructure.Interface
{
    public class WorkItemController
    {
        [ServiceDependency]
        public WorkItem WorkItem { get; set; }

        public virtual void Run()
        {
        }

        /// <summary>
        /// Shows the view added under viewId, building it first when there is none, in the named workspace.
        /// </summary>
        protected TView ShowViewInWorkspace<TView>(string viewId, string workspaceName)
        {
            object view = WorkItem.SmartParts[viewId] ?? WorkItem.SmartParts.AddNew<TView>(viewId);
            WorkItem.Workspaces[workspaceName].Show(view);
            return (TView)view;
        }
    }
}
