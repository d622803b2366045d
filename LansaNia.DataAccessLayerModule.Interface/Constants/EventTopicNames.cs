 /*
  * Subclasses the infrastructure EventTopicNames unchanged, exposing it under this module's
  * namespace.
  */
 using LansaNia.Infrastructure.Interface.Constants;

 namespace LansaNia.DataAccessLayerModule.Interface.Constants
 {
     public class EventTopicNames : global::LansaNia.Infrastructure.Interface.Constants.EventTopicNames
     {
     }
 }
