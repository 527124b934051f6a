/*
 * Holds one biohazard record: its order, family and genus keys, names, descriptive text, picture
 * fields and attached images. It only carries data and has no logic.
 */
using System;
using System.Collections.Generic;
using GrassPlantInfo.Entity;

namespace GrassPlantInfo.Contract.DTO.Admin
{
	/// <summary>
	/// 生物灾害dto
	/// </summary>
	[Serializable]
	public class BiohazardDto
	{
		public int BioId { get; set; }
		public string OrderId { get; set; }
		public string FamilyId { get; set; }
		public string GenusId { get; set; }
		public string BioName { get; set; }
		public string BioAlias { get; set; }
		public string BioLatinName { get; set; }
		public string Feature { get; set; }
		public string Habit { get; set; }
		public string Distribution { get; set; }
		public string DistributionMap { get; set; }
		public string FeaturePic { get; set; }
		/// <summary>
		/// Both timestamps are strings rather than DateTime, so the code that fills or reads them
		/// does any formatting and parsing.
		/// </summary>
		public string CreateTime { get; set; }
		public string UpdateTime { get; set; }
		public bool IsDelete { get; set; }
		/// <summary>
		/// Stays null unless a caller assigns a list.
		/// </summary>
		public List<T_Image> ImgList { get; set; }
	}
}
