namespace GrassPlantInfo.Contract.DTO.Admin
{
	public class ProjectDto
	{
		/// <summary>
		/// Identifies a survey project, with its year and place fields.
		/// </summary>
		public int Id { get; set; }
		/// <summary>
		/// 项目名称
		/// </summary>
		public string Name { get; set; }
		/// <summary>
		/// 年份
		/// </summary>
		public int Yearly { get; set; }
		/// <summary>
		/// 县
		/// </summary>
		public string Xian { get; set; }
		/// <summary>
		/// 乡
		/// </summary>
		public string Xiang { get; set; }
		/// <summary>
		/// 村
		/// </summary>
		public string Cun { get; set; }
		/// <summary>
		/// 地区
		/// </summary>
		public string Area { get; set; }
	}
}
