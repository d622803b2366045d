/*
 * In-memory data service registered as IDataAccessLayer. The first GetPersons call publishes the
 * global InitialDataLoad event and then builds a fixed list of three people. Later calls filter
 * that same cached list. AddAddress appends to a person's concrete address list, so it works only
 * with DTO.Person and DTO.Address instances.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;

using Interface = LansaNia.DataAccessLayerModule.Interface;

using DTO = LansaNia.DataAccessLayerModule.DTO;

namespace LansaNia.DataAccessLayerModule.Services
{
    [Service(typeof(Interface.Services.IDataAccessLayer))]
    public class DataAccessLayer : Interface.Services.IDataAccessLayer
    {
        #region Events declaration

        /// <summary>
        /// Published globally, so subscribers in any work item receive it. It is raised once, just
        /// before the test data is first built.
        /// </summary>
        [EventPublication("InitialDataLoad", PublicationScope.Global)]
        public event EventHandler<EventArgs> InitialDataLoad;

        #endregion

        public IEnumerable<Interface.DTO.IPerson> GetPersons(Predicate<Interface.DTO.IPerson> predicate)
        {
            if (Persons == null)
            {
                // Passes null as the event arguments, so handlers must not dereference them.
                OnInitialDataLoad(null);
                Persons = new List<Interface.DTO.IPerson>()
                          {
                                new DTO.Person("Paul", "Martens", true, new List<DTO.Address>()
                                {
                                      new DTO.Address("Rue des Tilleuls", 52, 1360),
                                      new DTO.Address("Avenue des Sciences", 1, 1348)
                                }),
                                new DTO.Person("Jean", "Dupont", true, new List<DTO.Address>()
                                {
                                      new DTO.Address("Rue du pont", 3, 1360)
                                }),
                                new DTO.Person("Grace", "Kelly", false, new List<DTO.Address>()
                                {
                                      new DTO.Address("Hollywood", 1, 33020)
                                })
                          };
            }
            // Filtering is deferred: the predicate runs only when the result is enumerated, so a
            // null predicate fails at that point rather than here.
            return Persons.Where(p => predicate(p));
        }

        public void AddAddress(Interface.DTO.IPerson person, Interface.DTO.IAddress address)
        {
            ((DTO.Person)person).Addresses.Add((DTO.Address)address);
        }

        /// <summary>
        /// Raises the event only when at least one handler is subscribed.
        /// </summary>
        protected virtual void OnInitialDataLoad(EventArgs eventArgs)
        {
            if (InitialDataLoad != null)
            {
                InitialDataLoad(this, eventArgs);
            }
        }

        // Test data
        IEnumerable<Interface.DTO.IPerson> Persons = null;
    }
}
