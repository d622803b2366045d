using Microsoft.Practices.CompositeUI;

namespace LansaNia.Infrastructure.Interface.Services
{
    public interface IActionCondition
    {
        bool CanExecute(string action, WorkItem context, object caller, object target);
    }

    /// <summary>
    /// An action can execute when every condition registered for it agrees.
    /// </summary>
    public interface IActionCatalogService
    {
        void RegisterSpecificCondition(string action, IActionCondition condition);

        bool CanExecute(string action, WorkItem context, object caller, object target);
    }
}
