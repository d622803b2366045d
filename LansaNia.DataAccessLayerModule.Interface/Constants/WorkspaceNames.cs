 /*
  * Subclasses the infrastructure WorkspaceNames unchanged, exposing it under this module's
  * namespace.
  */
 using LansaNia.Infrastructure.Interface.Constants;

 namespace LansaNia.DataAccessLayerModule.Interface.Constants
 {
     public class WorkspaceNames : global::LansaNia.Infrastructure.Interface.Constants.WorkspaceNames
     {
     }
 }
