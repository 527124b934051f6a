/*
 * Pairs a dictionary type id with its name.
 */
namespace GrassPlantInfo.Model.DTO.Admin
{
	public class DictionaryTypeDto
	{
		public int TypeId { get; set; }

		public string TypeName { get; set; }
	}
}
