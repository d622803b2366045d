/*
 * Four classes each derive, adding no members, from the same-named class in the infrastructure
 * constants namespace, so module code reaches the inherited members through this namespace.
 */
namespace LansaNia.DataViewerModule.Interface.Constants
{
    public class UIExtensionSiteNames : LansaNia.Infrastructure.Interface.Constants.UIExtensionSiteNames
    {
        /// <summary>
        /// The empty constructor adds no setup beyond the base constructor.
        /// </summary>
        public UIExtensionSiteNames()
        {
        }

    }
    public class CommandNames : LansaNia.Infrastructure.Interface.Constants.CommandNames
    {
        public CommandNames()
        {
        }

    }
    public class EventTopicNames : LansaNia.Infrastructure.Interface.Constants.EventTopicNames
    {
        public EventTopicNames()
        {
        }

    }
    public class WorkspaceNames : LansaNia.Infrastructure.Interface.Constants.WorkspaceNames
    {
        public WorkspaceNames()
        {
        }
    }
}
