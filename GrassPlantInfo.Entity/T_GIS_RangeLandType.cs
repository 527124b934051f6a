namespace GrassPlantInfo.Entity
{
	/// <summary>
	/// T_GIS_RangeLandType:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class T_GIS_RangeLandType
	{
		#region Model
		/// <summary>
		/// One row gives the area of one grassland type and its share for a year.
		/// </summary>
		private int _Id;
		private string _RangeLandType;
		private float _Area;
		/// <summary>
		/// Ratio is stored separately from Area and is not recomputed from it here.
		/// </summary>
		private float _Ratio;
		private int _Year;
		/// <summary>
		/// Id
		/// </summary>
		public int Id
		{
			set{ _Id=value;}
			get{return _Id;}
		}
		/// <summary>
		/// 草地类因子
		/// </summary>
		public string RangeLandType
		{
			set{ _RangeLandType=value;}
			get{return _RangeLandType;}
		}
		/// <summary>
		/// 面积
		/// </summary>
		public float Area
		{
			set{ _Area=value;}
			get{return _Area;}
		}
		/// <summary>
		/// 百分比
		/// </summary>
		public float Ratio
		{
			set{ _Ratio=value;}
			get{return _Ratio;}
		}
		/// <summary>
		/// 年份
		/// </summary>
		public int Year
		{
			set{ _Year=value;}
			get{return _Year;}
		}
		#endregion Model

	}
}
