/*
 * Serializable order record holding an id, a name, create and update times and a delete flag.
 */
using System;

namespace GrassPlantInfo.Contract.DTO.Admin
{
	/// <summary>
	/// 有害生物目dto
	/// </summary>
	[Serializable]
	public class OrderDto
	{
		public int OrderId { get; set; }
		public string OrderName { get; set; }
		public DateTime CreateTime { get; set; }
		public DateTime UpdateTime { get; set; }
		public bool IsDelete { get; set; }
	}
}
