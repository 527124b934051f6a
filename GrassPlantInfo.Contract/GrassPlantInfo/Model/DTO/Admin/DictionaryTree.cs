/*
 * Serializable tree node for dictionary types holding an id, text, a state string and a checked
 * flag.
 */
using System;

namespace GrassPlantInfo.Model.DTO.Admin
{
	/// <summary>
	/// 字典类型树节点
	/// </summary>
	[Serializable]
	public class DictionaryTree
	{
		public int Id { get; set; }
		public string Text { get; set; }
		public string State { get; set; }
		public bool Checked { get; set; }
	}
}
