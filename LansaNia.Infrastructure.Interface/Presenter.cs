using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.WinForms;

namespace LansaNia.Infrastructure.Interface
{
    public class Presenter<TView>
    {
        public TView View { get; set; }

        [ServiceDependency]
        public WorkItem WorkItem { get; set; }

        public virtual void OnViewReady()
        {
        }

        public virtual void OnCloseView()
        {
        }

        /// <summary>
        /// Takes the view out of the workspace that shows it; it stays among the work item's smart parts.
        /// </summary>
        protected void CloseView()
        {
            Control view = (Control)(object)View;
            ((DeckWorkspace)view.Parent).Close(view);
        }
    }
}
