/// 类记录荒漠化变化情况相关信息
namespace GrassPlantInfo.Entity
{
	/// <summary>
	/// T_GIS_SandificationChange:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class T_GIS_SandificationChange
	{
		#region Model
		/// <summary>
		/// One row per change trend over a span of years.
		/// </summary>
		private int _Id;
		/// <summary>
		/// YearInterval is text, so the span cannot be compared numerically without parsing.
		/// </summary>
		private string _YearInterval;
		private string _ChangeTrend;
		private decimal? _Area;
		/// <summary>
		/// Id
		/// </summary>
		public int Id
		{
			set{ _Id=value;}
			get{return _Id;}
		}
		/// <summary>
		/// 年份区间
		/// </summary>
		public string YearInterval
		{
			set{ _YearInterval=value;}
			get{return _YearInterval;}
		}
		/// <summary>
		/// 变化趋势：重度变轻度
		/// </summary>
		public string ChangeTrend
		{
			set{ _ChangeTrend=value;}
			get{return _ChangeTrend;}
		}
		/// <summary>
		/// 面积
		/// </summary>
		public decimal? Area
		{
			set{ _Area=value;}
			get{return _Area;}
		}
		#endregion Model

	}
}
