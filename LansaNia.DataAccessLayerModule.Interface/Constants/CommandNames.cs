 /*
  * Subclasses the infrastructure CommandNames unchanged, exposing it under this module's
  * namespace.
  */
 using LansaNia.Infrastructure.Interface.Constants;

 namespace LansaNia.DataAccessLayerModule.Interface.Constants
 {
     public class CommandNames : global::LansaNia.Infrastructure.Interface.Constants.CommandNames
     {
     }
 }
