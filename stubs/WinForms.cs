// Stand-in for the Composite UI Application Block, which no registry serves: the WinForms pieces,
// a UI extension site over a tool strip, a workspace showing one control at a time, and the shell
// application that loads the module catalog and runs the main window.
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Microsoft.Practices.CompositeUI.UIElements
{
    public class UIExtensionSite
    {
        private readonly ToolStrip _toolStrip;

        public UIExtensionSite(ToolStrip toolStrip)
        {
            _toolStrip = toolStrip;
        }

        public void Add(ToolStripItem item)
        {
            _toolStrip.Items.Add(item);
        }
    }
}

namespace Microsoft.Practices.CompositeUI.WinForms
{
    public class DeckWorkspace : Panel
    {
        public void Show(object smartPart)
        {
            Control view = (Control)smartPart;
            view.Dock = DockStyle.Fill;
            Controls.Add(view);
            view.BringToFront();
        }

        public void Close(object smartPart)
        {
            Controls.Remove((Control)smartPart);
        }
    }

    public class FormShellApplication<TShell> where TShell : Form
    {
        public FormShellApplication()
        {
            RootWorkItem = new WorkItem();
        }

        public WorkItem RootWorkItem { get; private set; }
        public TShell Shell { get; private set; }

        /// <summary>
        /// Builds the shell, then loads each assembly that ProfileCatalog.xml names, in its order:
        /// first its [Service] classes, registered on the root work item, then its modules.
        /// </summary>
        public void Run()
        {
            Shell = RootWorkItem.Items.AddNew<TShell>();
            string directory = AppDomain.CurrentDomain.BaseDirectory;
            foreach (XElement module in XDocument.Load(Path.Combine(directory, "ProfileCatalog.xml")).Root.Elements())
            {
                Type[] types = Assembly.LoadFrom(Path.Combine(directory, (string)module.Attribute("AssemblyFile"))).GetTypes();
                foreach (Type type in types)
                {
                    foreach (ServiceAttribute service in type.GetCustomAttributes(typeof(ServiceAttribute), false))
                    {
                        RootWorkItem.Services.AddNew(type, service.RegisterAs);
                    }
                }
                foreach (Type type in types)
                {
                    if (typeof(ModuleInit).IsAssignableFrom(type))
                    {
                        ((ModuleInit)RootWorkItem.Items.AddNew(type)).Load();
                    }
                }
            }
            Application.Run(Shell);
        }
    }
}

namespace Microsoft.Practices.CompositeUI
{
    public class ModuleInit
    {
        public virtual void Load()
        {
        }
    }
}
