/*
 * Keys under which ShellForm registers its main menu site and right workspace; the last two
 * classes are empty.
 */
namespace LansaNia.Infrastructure.Interface.Constants
{
    public class UIExtensionSiteNames
    {
        public const string MainMenu = "MainMenu";
    }

    public class WorkspaceNames
    {
        public const string RightWorkspace = "RightWorkspace";
    }

    public class CommandNames
    {
    }

    public class EventTopicNames
    {
    }
}
