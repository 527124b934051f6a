/*
 * Serializable family record that carries its order's id and name next to its own, with DateTime
 * times and a delete flag.
 */
using System;

namespace GrassPlantInfo.Contract.DTO.Admin
{
	/// <summary>
	/// 有害生物科dto
	/// </summary>
	[Serializable]
	public class FamilyDto
	{
		public int FamilyId { get; set; }
		public string FamilyName { get; set; }
		public int OrderId { get; set; }
		public string OrderName { get; set; }
		public DateTime CreateTime { get; set; }
		public DateTime UpdateTime { get; set; }
		public bool IsDelete { get; set; }
	}
}
