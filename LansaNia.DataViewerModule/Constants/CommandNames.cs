using LansaNia.DataViewerModule.Interface.Constants;

namespace LansaNia.DataViewerModule.Constants
{
    /// <summary>
    /// Here can be placed constant action names defined for this module,
    /// they serves two purpose, firstly are used by the module layout xml file 
    /// and are also used directly in code, avoiding the case to duplicate any 
    /// string. Another important benefit is that the Visual Studio text search
    /// can locate easily all the places where a command name and/or a action name
    /// are required.
    /// </summary>
    public class CommandNames :
        DataViewerModule.Interface.Constants.CommandNames
    {
        public const string ViewData = "ViewData";
    }
}
