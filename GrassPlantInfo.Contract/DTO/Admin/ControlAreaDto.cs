/*
 * Serializable transfer shape for a controlled-area record. The parent id and the create and
 * update times travel as strings, and OrderBy may be null.
 */
using System;

namespace GrassPlantInfo.Contract.DTO.Admin
{
	/// <summary>
	/// 管控区域dto
	/// </summary>
	[Serializable]
	public class ControlAreaDto
	{
		public int Id { get; set; }
		public int ControlAreaID { get; set; }
		public string Name { get; set; }
		public string ParentId { get; set; }
		public string ActionName { get; set; }
		public int? OrderBy { get; set; }
		public string CreateTime { get; set; }
		public string UpdateTime { get; set; }
		public string Operator { get; set; }
		public bool IsDelete { get; set; }
		public string MemCode { get; set; }
		public bool IsValid { get; set; }
		public int ControlAreaLevel { get; set; }
	}
}
