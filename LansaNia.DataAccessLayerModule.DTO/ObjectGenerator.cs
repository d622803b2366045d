/*
 * Returns a new, empty person list on each call, so callers never receive null.
 */
using LansaNia.DataAccessLayerModule.Interface.DTO;
using System.Collections.Generic;

namespace LansaNia.DataAccessLayerModule.DTO
{
	public class ObjectGenerator
	{
		public static IEnumerable<IPerson> GetLongListOfPersons()
		{
			return new List<IPerson>();
		}
	}
}
