/*
 * Module controller whose Run calls four setup steps in a fixed order: services, menu, tool strip,
 * then views. Every step has an empty body, so Run registers and shows nothing.
 */
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.Commands;
using Microsoft.Practices.CompositeUI.UIElements;
using Microsoft.Practices.ObjectBuilder;

using LansaNia.Infrastructure.Interface;

namespace LansaNia.DataAccessLayerModule
{
    public class ModuleController : WorkItemController
    {
        public override void Run()
        {
            AddServices();         
            ExtendMenu();
            ExtendToolStrip();
            AddViews();
        }

        private void AddServices()
        {
        }

        private void ExtendMenu()
        {
        }

        private void ExtendToolStrip()
        {
        }

        private void AddViews()
        {
        }
    }
}
