/*
 * Holds the field-survey description of one sample plot. It records when and by whom the plot was
 * surveyed and its province, county and township. It also records grassland type and code,
 * terrain, soil, erosion, salinity, water, rainfall, land use and an overall evaluation. Only the
 * survey time, year, province, county and rainfall are typed values, and all of them are nullable.
 * Every other attribute is free text, including numeric ones such as slope or bare-area percent,
 * so nothing here parses them or checks units.
 */
using System;
namespace GrassPlantInfo.Entity
{
	/// <summary>
	/// T_SamplePlot:实体类
	/// </summary>
	[Serializable]
	public class T_SamplePlot
	{
        public T_SamplePlot()
		{}
        #region Model
        /// <summary>
        /// Nullable, so a plot without a recorded survey date keeps null instead of
        /// DateTime.MinValue.
        /// </summary>
        private DateTime? _investigationtime;
		private string _investigationtor;
		/// <summary>
		/// Text key with the same name as the SamplePlotID of the grass sample and model data
		/// types; nothing here checks that it is unique or non-null.
		/// </summary>
		private string _sampleplotid;
		/// <summary>
		/// Year, province and county are decimal? here, so a year like 2015 is held as 2015m. The
		/// sample and model data types keep Year as a string, so converting between them needs
		/// explicit formatting.
		/// </summary>
		private decimal? _year;
		private decimal? _province;
		private decimal? _county;
		private string _township;
		private string _grasslandtype;
		private string _grasslandstyle;
		private string _landphotonumber;
		private string _backupprotime;
		private string _bushandbigplant;
		private string _landfeatures;
		/// <summary>
		/// Slope and the other descriptive fields are strings, so a value such as "15" or "15-20"
		/// is stored as entered, and any numeric comparison must parse it first.
		/// </summary>
		private string _slope;
		private string _slopeposition;
		private string _soilttexture;
		private string _litterfall;
		private string _sand;
		private string _surfaceerosion;
		private string _erosioncause;
		private string _salinealkalispot;
		private string _bareareapercent;
		private string _seasonalwater;
		/// <summary>
		/// Rainfall is the one numeric measurement in this type; null means not recorded, which is
		/// distinct from 0.
		/// </summary>
		private decimal? _avgrain;
		private string _useway;
		private string _usestatus;
		private string _comprehensiveevaluation;
		/// <summary>
		/// SampleType and Number are free text, with no fixed set of values enforced here.
		/// </summary>
		private string _sampletype;
		private string _number;
		public DateTime? InvestigationTime
		{
			set{ _investigationtime=value;}
			get{return _investigationtime;}
		}
		public string Investigationtor
		{
			set{ _investigationtor=value;}
			get{return _investigationtor;}
		}
		public string SamplePlotID
		{
			set{ _sampleplotid=value;}
			get{return _sampleplotid;}
		}
		/// <summary>
		/// 调查年份
		/// </summary>
		public decimal? Year
		{
			set{ _year=value;}
			get{return _year;}
		}
		/// <summary>
		/// 省
		/// </summary>
		public decimal? Province
		{
			set{ _province=value;}
			get{return _province;}
		}
		/// <summary>
		/// 县级信息
		/// </summary>
		public decimal? County
		{
			set{ _county=value;}
			get{return _county;}
		}
		/// <summary>
		/// 乡、镇、村
		/// </summary>
		public string Township
		{
			set{ _township=value;}
			get{return _township;}
		}
		/// <summary>
		/// 草地类型
		/// </summary>
		public string GrasslandType
		{
			set{ _grasslandtype=value;}
			get{return _grasslandtype;}
		}
		/// <summary>
		/// 草场类型编码
		/// </summary>
		public string GrasslandStyle
		{
			set{ _grasslandstyle=value;}
			get{return _grasslandstyle;}
		}
		/// <summary>
		/// 样地照片地理位置编号
		/// </summary>
		public string LandPhotoNumber
		{
			set{ _landphotonumber=value;}
			get{return _landphotonumber;}
		}
		public string BackUpProTime
		{
			set{ _backupprotime=value;}
			get{return _backupprotime;}
		}
		/// <summary>
		/// 灌木及大型草本植物
		/// </summary>
		public string BushAndBigPlant
		{
			set{ _bushandbigplant=value;}
			get{return _bushandbigplant;}
		}
		/// <summary>
		/// 小地貌
		/// </summary>
		public string LandFeatures
		{
			set{ _landfeatures=value;}
			get{return _landfeatures;}
		}
		/// <summary>
		/// 坡度（°）
		/// </summary>
		public string Slope
		{
			set{ _slope=value;}
			get{return _slope;}
		}
		/// <summary>
		/// 坡位
		/// </summary>
		public string SlopePosition
		{
			set{ _slopeposition=value;}
			get{return _slopeposition;}
		}
		/// <summary>
		/// 表土质地
		/// </summary>
		public string SoilTtexture
		{
			set{ _soilttexture=value;}
			get{return _soilttexture;}
		}
		/// <summary>
		/// 枯落物厚度
		/// </summary>
		public string LitterFall
		{
			set{ _litterfall=value;}
			get{return _litterfall;}
		}
		/// <summary>
		/// 覆沙状况
		/// </summary>
		public string Sand
		{
			set{ _sand=value;}
			get{return _sand;}
		}
		/// <summary>
		/// 地表侵蚀
		/// </summary>
		public string Surfaceerosion
		{
			set{ _surfaceerosion=value;}
			get{return _surfaceerosion;}
		}
		/// <summary>
		/// 侵蚀形式及分布
		/// </summary>
		public string ErosionCause
		{
			set{ _erosioncause=value;}
			get{return _erosioncause;}
		}
		/// <summary>
		/// 盐碱化斑块的程度及分布
		/// </summary>
		public string Salinealkalispot
		{
			set{ _salinealkalispot=value;}
			get{return _salinealkalispot;}
		}
		/// <summary>
		/// 裸斑面积百分比
		/// </summary>
		public string BareAreapercent
		{
			set{ _bareareapercent=value;}
			get{return _bareareapercent;}
		}
		/// <summary>
		/// 季节性积水状况
		/// </summary>
		public string SeasonalWater
		{
			set{ _seasonalwater=value;}
			get{return _seasonalwater;}
		}
		/// <summary>
		/// 年降水量
		/// </summary>
		public decimal? AvgRain
		{
			set{ _avgrain=value;}
			get{return _avgrain;}
		}
		/// <summary>
		/// 使用方式
		/// </summary>
		public string UseWay
		{
			set{ _useway=value;}
			get{return _useway;}
		}
		/// <summary>
		/// 使用状况
		/// </summary>
		public string Usestatus
		{
			set{ _usestatus=value;}
			get{return _usestatus;}
		}
		/// <summary>
		/// 综合评价
		/// </summary>
		public string ComprehensiveEvaluation
		{
			set{ _comprehensiveevaluation=value;}
			get{return _comprehensiveevaluation;}
		}
		/// <summary>
		/// 样地类型
		/// </summary>
		public string SampleType
		{
			set{ _sampletype=value;}
			get{return _sampletype;}
		}
		/// <summary>
		/// 编号
		/// </summary>
		public string Number
		{
			set{ _number=value;}
			get{return _number;}
		}
		#endregion Model

	}
}
