 /*
  * Subclasses the infrastructure UIExtensionSiteNames unchanged, exposing it in this namespace.
  */
 namespace LansaNia.DataAccessLayerModule.Interface.Constants
 {
     public class UIExtensionSiteNames : global::LansaNia.Infrastructure.Interface.Constants.UIExtensionSiteNames
     {
     }
 }
