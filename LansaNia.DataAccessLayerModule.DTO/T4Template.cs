/*
 * Holds ten string constants for the digits zero to nine, and two static lookups that return null
 * whatever key they get.
 */
using LansaNia.DataAccessLayerModule.Interface.DTO;
namespace LansaNia.DataAccessLayerModule.DTO
{
public static class T4Template
{
    
    /// <summary>
    /// Var0 to Var9 each hold the digit named by their suffix as a string, and as constants they
    /// are copied into calling code when it compiles.
    /// </summary>
    public const string Var0 = "0";


    public const string Var1 = "1";


    public const string Var2 = "2";


    public const string Var3 = "3";


    public const string Var4 = "4";


    public const string Var5 = "5";


    public const string Var6 = "6";


    public const string Var7 = "7";


    public const string Var8 = "8";


    public const string Var9 = "9";


    /// <summary>
    /// default of an interface type is null, so callers always get null here.
    /// </summary>
    public static IPerson GetPersonByKey(object key)
    {
        return default(IPerson);
    }


    /// <summary>
    /// Returns null for every key, the same as GetPersonByKey.
    /// </summary>
    public static IAddress GetAddressByKey(object key)
    {
        return default(IAddress);
    }

}

}
