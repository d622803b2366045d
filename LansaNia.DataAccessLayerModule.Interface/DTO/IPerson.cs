using System.Collections.Generic;

namespace LansaNia.DataAccessLayerModule.Interface.DTO
{
    /// <summary>
    /// Person record. Addresses has only a getter here, so callers go through
    /// IDataAccessLayer.AddAddress to add one rather than replacing the collection.
    /// </summary>
    public interface IPerson
    {
        /// <summary>
        /// Gets or sets the first name.
        /// </summary>
        /// <value>The first name.</value>
        string FirstName { get; set; }
        
        /// <summary>
        /// Gets or sets the last name.
        /// </summary>
        /// <value>The last name.</value>
        string LastName { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="IPerson"/> is alive.
        /// </summary>
        /// <value><c>true</c> if alive; otherwise, <c>false</c>.</value>
        bool Alive { get; set; }

        /// <summary>
        /// Gets the addresses.
        /// </summary>
        /// <value>The addresses.</value>
        IEnumerable<IAddress> Addresses { get; }
    }
}
