/*
 * Mutable address record implementing IAddress, whose constructor copies its three arguments into
 * settable properties without validation.
 */
using Interface = LansaNia.DataAccessLayerModule.Interface;

namespace LansaNia.DataAccessLayerModule.DTO
{
    public class Address : Interface.DTO.IAddress
    {
        public Address(string street, int number, int zipCode)
        {
            Street = street;
            Number = number;
            ZipCode = zipCode;
        }

        #region IAddress Membres
        public string Street { get; set; }
        public int Number { get; set; }
        /// <summary>
        /// Held as an int, so a leading zero in a zip code is not kept.
        /// </summary>
        public int ZipCode { get; set; }
        #endregion
    }
}
