 namespace LansaNia.DataAccessLayerModule.Interface.DTO
 {
     /// <summary>
     /// Postal address of a person. Number and ZipCode are int, so leading zeros and letters in a
     /// house number or zip cannot be held.
     /// </summary>
     public interface IAddress
     {
         /// <summary>
         /// Gets or sets the street.
         /// </summary>
         /// <value>The street.</value>
         string Street { get; set; }

         /// <summary>
         /// Gets or sets the number.
         /// </summary>
         /// <value>The number.</value>
         int Number { get; set; }

         /// <summary>
         /// Gets or sets the zip code.
         /// </summary>
         /// <value>The zip code.</value>
         int ZipCode { get; set; }
     }
 }
