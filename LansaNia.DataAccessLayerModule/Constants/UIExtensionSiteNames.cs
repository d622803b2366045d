/*
 * Inherits the Interface namespace's UIExtensionSiteNames unchanged and adds no members.
 */
using Interface = LansaNia.DataAccessLayerModule.Interface;

namespace LansaNia.DataAccessLayerModule.Constants
{
    public class UIExtensionSiteNames : Interface.Constants.UIExtensionSiteNames
    {
    }
}
