using LansaNia.DataViewerModule.Interface.Constants;

namespace LansaNia.DataViewerModule.Constants
{
    /// <summary>
    /// Here can be placed constant event topic names defined for this module,
    /// they serves two purpose, firstly are used by the module layout xml file 
    /// and are also used directly in code, avoiding the case to duplicate any 
    /// string. Another important benefit is that the Visual Studio text search
    /// can locate easily all the places where an event topic is required.
    /// </summary>
    public class EventTopicNames :
        DataViewerModule.Interface.Constants.EventTopicNames
    {
        public const string InitialDataLoad = "InitialDataLoad";
    }
}
