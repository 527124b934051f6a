/*
 * Serializable tree node for areas with lowercase member names, where id is a number and pId a
 * string.
 */
using System;

namespace GrassPlantInfo.Contract.DTO.Admin
{
	/// <summary>
	/// 管控区域树节点
	/// </summary>
	[Serializable]
	public class RegionTree
	{
		public int id { get; set; }
		public string pId { get; set; }
		public string name { get; set; }
		public bool open { get; set; }
		public bool check { get; set; }
	}
}
