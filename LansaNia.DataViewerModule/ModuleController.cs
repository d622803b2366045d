/*
 * Sets up the module inside its own work item. Run adds a main-menu entry whose Click invokes the
 * ViewData command. The CommandHandler attribute routes that command to ViewData, which shows a
 * DataView in the right workspace. The steps for services, tool strip and initial views add
 * nothing.
 */
using System;
using System.Windows.Forms;
using LansaNia.Infrastructure.Interface;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.Commands;
using Microsoft.Practices.CompositeUI.UIElements;
using LansaNia.DataViewerModule.Constants;

namespace LansaNia.DataViewerModule
{
    public class ModuleController : WorkItemController
    {
        public override void Run()
        {
            // Add the module's shared services to root work item
            AddServices();

            // Add level 1 scope menu items
            ExtendMenu();

            // Add level 2 scope menu items
            ExtendToolStrip();

            // Add initial UI elements
            AddViews();
        }

        private void AddServices()
        {
        }

        private void ExtendMenu()
        {
            UIExtensionSite site = WorkItem.UIExtensionSites[UIExtensionSiteNames.MainMenu];

            ToolStripMenuItem menuItem = new ToolStripMenuItem("Visualiser les données");
            site.Add(menuItem);
            // Commands are looked up by name, so this name must match the CommandHandler attribute
            // on ViewData.
            WorkItem.Commands[CommandNames.ViewData].AddInvoker(menuItem, "Click");
        }

        private void ExtendToolStrip()
        {
        }

        private void AddViews()
        {
        }

        [CommandHandler(CommandNames.ViewData)]
        public void ViewData(object sender, EventArgs e)
        {
            // The full name of the DataView type is used as the view's identifier in the work
            // item.
            ShowViewInWorkspace<DataView>(typeof(DataView).ToString(), WorkspaceNames.RightWorkspace);
        }
    }
}
