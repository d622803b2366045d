using System;
 using System.Collections.Generic;
 using System.Linq;
 using LansaNia.DataAccessLayerModule.Interface.DTO;

 namespace LansaNia.DataAccessLayerModule.Interface.Services
 {
     /// <summary>
     /// Data-access service for people. GetPersons returns those for whom the predicate is true;
     /// AddAddress attaches an address to the given person, which then shows up in that person's
     /// Addresses.
     /// </summary>
     public interface IDataAccessLayer
     {
         /// <summary>
         /// Gets the persons.
         /// </summary>
         /// <param name="predicate">The predicate.</param>
         /// <returns>Enumerable of IPerson</returns>
         IEnumerable<IPerson> GetPersons(Predicate<IPerson> predicate);

         /// <summary>
         /// Adds the address.
         /// </summary>
         /// <param name="person">The person.</param>
         /// <param name="address">The address.</param>
         void AddAddress(IPerson person, IAddress address);
     }
 }
