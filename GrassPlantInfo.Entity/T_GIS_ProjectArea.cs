using System;
/// 本类记录决定项目面积相关信息
namespace GrassPlantInfo.Entity
{
	/// <summary>
	/// T_GIS_ProjectArea:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class T_GIS_ProjectArea
	{
		#region Model
		/// <summary>
		/// One row records project area by project type, county and year.
		/// </summary>
		private int _Id;
		private string _Type;
		/// <summary>
		/// Area is a float, so large sums may lose precision compared with decimal.
		/// </summary>
		private float _Area;
		private string _County;
		private string _City;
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
		/// 项目类型
		/// </summary>
		public string Type
		{
			set{ _Type=value;}
			get{return _Type;}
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
		/// 地区
		/// </summary>
		public string County
		{
			set{ _County=value;}
			get{return _County;}
		}
		/// <summary>
		/// 市级名称
		/// </summary>
		public string City
		{
			set{ _City=value;}
			get{return _City;}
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
