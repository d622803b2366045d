/*
 * Builds the main window: a menu strip above a deck workspace that fills the rest, both registered
 * under shared names, plus one action catalog that can stop the window from closing.
 */
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.UIElements;
using Microsoft.Practices.CompositeUI.WinForms;
using Microsoft.Practices.ObjectBuilder;
using LansaNia.Infrastructure.Interface;
using LansaNia.Infrastructure.Interface.Constants;
using LansaNia.Infrastructure.Interface.Services;

namespace LansaNia.Shell
{
    public class ShellForm : Form
    {
        private readonly WorkItem _rootWorkItem;

        /// <summary>
        /// Registers the main menu, the right workspace and the action catalog on the root work item
        /// before any module loads.
        /// </summary>
        [InjectionConstructor]
        public ShellForm([ServiceDependency] WorkItem rootWorkItem)
        {
            _rootWorkItem = rootWorkItem;
            MenuStrip mainMenuStrip = new MenuStrip();
            DeckWorkspace rightWorkspace = new DeckWorkspace { Dock = DockStyle.Fill };
            // Docking runs from the last child to the first, so the menu strip docks at the top
            // before the workspace, at index 0, fills what remains.
            Controls.AddRange(new Control[] { rightWorkspace, mainMenuStrip });
            MainMenuStrip = mainMenuStrip;
            Text = "LansaNia";
            Width = 640;
            Height = 400;
            rootWorkItem.UIExtensionSites.Add(UIExtensionSiteNames.MainMenu, new UIExtensionSite(mainMenuStrip));
            rootWorkItem.Workspaces.Add(WorkspaceNames.RightWorkspace, rightWorkspace);
            rootWorkItem.Services.Add(typeof(IActionCatalogService), new ActionCatalogService());
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            IActionCatalogService catalog = _rootWorkItem.Services.Get<IActionCatalogService>();
            // All over no registered conditions gives true, so with none the form closes; one
            // refusal sets Cancel before the base call raises FormClosing, so handlers see it.
            e.Cancel = !catalog.CanExecute(SmartClientApplicationActionNames.FormClosing, _rootWorkItem, this, e);
            base.OnFormClosing(e);
        }
    }
}
