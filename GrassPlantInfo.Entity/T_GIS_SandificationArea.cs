/// 类为荒漠化信息记录类
namespace GrassPlantInfo.Entity
{
	/// <summary>
	/// T_GIS_SandificationArea:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class T_GIS_SandificationArea
	{
		#region Model
		/// <summary>
		/// One row per desertification grade and year.
		/// </summary>
		private int _Id;
		private string _ClassifyType;
		private decimal? _Area;
		/// <summary>
		/// Ratio is given as a fraction, for example 0.25 for 25%, not 25.
		/// </summary>
		private decimal? _Ratio;
		/// <summary>
		/// Year is a short, unlike the int years on the other GIS records.
		/// </summary>
		private short _Year;
		/// <summary>
		/// IsRangLand is text holding 0 or 1, so compare it as a string.
		/// </summary>
		private string _IsRangLand;
		/// <summary>
		/// Id
		/// </summary>
		public int Id
		{
			set{ _Id=value;}
			get{return _Id;}
		}
		/// <summary>
		/// 分类类型：轻度、中度、重度、极重
		/// </summary>
		public string ClassifyType
		{
			set{ _ClassifyType=value;}
			get{return _ClassifyType;}
		}
		/// <summary>
		/// 面积
		/// </summary>
		public decimal? Area
		{
			set{ _Area=value;}
			get{return _Area;}
		}
		/// <summary>
		/// 百分比，取值0.a，否则为a%
		/// </summary>
		public decimal? Ratio
		{
			set{ _Ratio=value;}
			get{return _Ratio;}
		}
		/// <summary>
		/// 年份
		/// </summary>
		public short Year
		{
			set{ _Year=value;}
			get{return _Year;}
		}
		/// <summary>
		/// 是否开放，0为开放的，1为非开放的
		/// </summary>
		public string IsRangLand
		{
			set{ _IsRangLand=value;}
			get{return _IsRangLand;}
		}
		#endregion Model

	}
}
