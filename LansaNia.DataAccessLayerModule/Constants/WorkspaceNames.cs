/*
 * Inherits the Interface namespace's WorkspaceNames unchanged and adds no members.
 */
using Interface = LansaNia.DataAccessLayerModule.Interface;

namespace LansaNia.DataAccessLayerModule.Constants
{
    public class WorkspaceNames : Interface.Constants.WorkspaceNames
    {
    }
}
