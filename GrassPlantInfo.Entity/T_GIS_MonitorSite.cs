namespace GrassPlantInfo.Entity
{
	/// <summary>
	/// 修复点统计
	/// </summary>
	public class T_GIS_MonitorSite
	{
		#region Model
		/// <summary>
		/// One row counts the restoration points of one county in one year.
		/// </summary>
		private int _Id;
		private string _County;
		/// <summary>
		/// Number is an int, so a missing count reads as zero.
		/// </summary>
		private int _Number;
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
		/// 地区
		/// </summary>
		public string County
		{
			set{ _County=value;}
			get{return _County;}
		}
		/// <summary>
		/// 修复点个数
		/// </summary>
		public int Number
		{
			set{ _Number=value;}
			get{return _Number;}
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
