/*
 * Module entry point that receives the root WorkItem by injection and, on Load, creates a child
 * ControlledWorkItem and then starts its ModuleController.
 */
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.ObjectBuilder;

using LansaNia.Infrastructure.Interface;

namespace LansaNia.DataAccessLayerModule
{
    public class Module : ModuleInit
    {
        [InjectionConstructor]
        public Module([ServiceDependency] WorkItem rootWorkItem)
        {
            _rootWorkItem = rootWorkItem;
        }

        public override void Load()
        {
            base.Load();
            // AddNew creates the child work item and registers it under the root, so the
            // controller runs in its own child scope.
            ControlledWorkItem<ModuleController> moduleController = _rootWorkItem.WorkItems.AddNew<ControlledWorkItem<ModuleController>>();
            moduleController.Controller.Run();
        }
        private WorkItem _rootWorkItem;
    }
}
