/*
 * When the module loads, it creates a child work item under the root work item, controlled by
 * ModuleController, and starts that controller.
 */
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.ObjectBuilder;
using LansaNia.Infrastructure.Interface;

namespace LansaNia.DataViewerModule
{
    public class Module : ModuleInit
    {
        private WorkItem _rootWorkItem;

        /// <summary>
        /// ObjectBuilder calls this constructor and supplies the root work item as a service.
        /// </summary>
        [InjectionConstructor]
        public Module(
            [ServiceDependency] WorkItem rootWorkItem
        )
        {
            _rootWorkItem = rootWorkItem;
        }

        public override void Load()
        {
            base.Load();

            ControlledWorkItem<ModuleController> moduleWorkItem = _rootWorkItem.WorkItems.AddNew<ControlledWorkItem<ModuleController>>();
            moduleWorkItem.Controller.Run();
        }
    }
}
