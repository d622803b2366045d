/*
 * Mutable person record implementing IPerson, which holds a concrete list of Address objects and
 * gives interface callers that list as a sequence of IAddress.
 */
using System.Linq;
using System.Collections.Generic;

using Interface = LansaNia.DataAccessLayerModule.Interface;

namespace LansaNia.DataAccessLayerModule.DTO
{
    public class Person : Interface.DTO.IPerson
    {
        public Person(string firstName, string lastName, bool alive, List<Address> addresses)
        {
            FirstName = firstName;
            LastName = lastName;
            Alive = alive;
            // The list is stored as given, not copied, and a null list makes the interface
            // Addresses getter throw.
            Addresses = addresses;
        }

        #region IPerson Membres
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public bool Alive { get; set; }
        public List<Address> Addresses { get; private set; }
        /// <summary>
        /// Explicit implementation that views the same live list, so addresses added later through
        /// the concrete list appear here too.
        /// </summary>
        IEnumerable<Interface.DTO.IAddress> Interface.DTO.IPerson.Addresses
        {
            get
            {
                return Addresses.Cast<Interface.DTO.IAddress>();
            }
        }
        #endregion
    }
}
