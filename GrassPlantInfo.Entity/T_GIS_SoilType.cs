namespace GrassPlantInfo.Entity
{
	/// <summary>
	/// T_GIS_SoilType:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class T_GIS_SoilType
	{
		#region Model
		/// <summary>
		/// Same layout as the grassland type record, keyed by soil type.
		/// </summary>
		private int _Id;
		private string _SoilType;
		private float _Area;
		/// <summary>
		/// Ratio is held as given; the shares of one year are not checked to add up.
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
		/// 土壤类型
		/// </summary>
		public string SoilType
		{
			set{ _SoilType=value;}
			get{return _SoilType;}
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
