/*
 * Inherits the Interface namespace's CommandNames unchanged and adds no members.
 */
using Interface = LansaNia.DataAccessLayerModule.Interface;

namespace LansaNia.DataAccessLayerModule.Constants
{
    public class CommandNames : Interface.Constants.CommandNames
    {
    }
}
