/*
 * Serializable dictionary entry whose parent id and value are both optional.
 */
using System;

namespace GrassPlantInfo.Contract.DTO.Admin
{
	/// <summary>
	/// 字典dto
	/// </summary>
	[Serializable]
	public class DictionaryDto
	{
		public int Id { get; set; }
		public int TypeId { get; set; }
		public string Name { get; set; }
		public int? PId { get; set; }
		public int? Value { get; set; }
	}
}
