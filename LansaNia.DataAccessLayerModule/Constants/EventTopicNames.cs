/*
 * Inherits the Interface namespace's EventTopicNames unchanged and adds no members.
 */
using Interface = LansaNia.DataAccessLayerModule.Interface;

namespace LansaNia.DataAccessLayerModule.Constants
{
    public class EventTopicNames : Interface.Constants.EventTopicNames
    {
    }
}
