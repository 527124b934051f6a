/*
 * Serializable record of one grass quadrat survey entry: plot ID, year, quadrat number and area,
 * position, a Lookdown string, coverage, average height, main and non-edible plant counts with
 * their names, total and edible fresh and dry weights, a remark, investigation time and
 * investigator, a separate grass quadrat number and a litter description. Each property is a plain
 * get/set over its own private field, and no value is checked or computed.
 */
using System;

namespace GrassPlantInfo.Entity
{
	/// <summary>
	/// T_GrassQuadrat:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class T_GrassQuadrat
	{
		#region Model
		private string _sampleplotid;
		/// <summary>
		/// Year is a nullable decimal, matching T_BushQuadrat but not the string Year of
		/// T_BushSample and SoilSample.
		/// </summary>
		private decimal? _year;
		private string _quadratno;
		/// <summary>
		/// No property scales the weights by this area; converting a quadrat weight to a per-area
		/// figure is left to callers.
		/// </summary>
		private decimal? _quadratarea;
		private decimal? _longitude;
		private decimal? _latitude;
		private decimal? _altitude;
		private string _lookdown;
		/// <summary>
		/// Nullable with no range check, so null, negative or above-100 values are stored as given.
		/// </summary>
		private decimal? _coveragefraction;
		private decimal? _averageheight;
		/// <summary>
		/// PlantAmout is a decimal count kept apart from the MainPlant text; nothing checks that
		/// the two agree.
		/// </summary>
		private decimal? _plantamout;
		private string _mainplant;
		private decimal? _nonediblegrassamout;
		private string _nonediblegrass;
		/// <summary>
		/// Total and edible weights are set independently; the class does not require the edible
		/// weight to be at most the total.
		/// </summary>
		private decimal? _totalgrassfreshweight;
		private decimal? _totalgrassdryweight;
		private decimal? _ediblegrassfreshweight;
		private decimal? _ediblegrassdryweight;
		private string _remark;
		/// <summary>
		/// Nullable, so a missing time stays null rather than DateTime.MinValue.
		/// </summary>
		private DateTime? _investigationtime;
		private string _investigationtor;
		/// <summary>
		/// GrassQuadratNo is separate from QuadratNo and is not derived from it.
		/// </summary>
		private string _grassquadratno;
		private string _littercondition;
		/// <summary>
		/// 
		/// </summary>
		public string SamplePlotID
		{
			set{ _sampleplotid=value;}
			get{return _sampleplotid;}
		}
		/// <summary>
		/// 
		/// </summary>
		public decimal? Year
		{
			set{ _year=value;}
			get{return _year;}
		}
		/// <summary>
		/// 
		/// </summary>
		public string QuadratNo
		{
			set{ _quadratno=value;}
			get{return _quadratno;}
		}
		/// <summary>
		/// 
		/// </summary>
		public decimal? QuadratArea
		{
			set{ _quadratarea=value;}
			get{return _quadratarea;}
		}
		/// <summary>
		/// 
		/// </summary>
		public decimal? Longitude
		{
			set{ _longitude=value;}
			get{return _longitude;}
		}
		/// <summary>
		/// 
		/// </summary>
		public decimal? Latitude
		{
			set{ _latitude=value;}
			get{return _latitude;}
		}
		/// <summary>
		/// 
		/// </summary>
		public decimal? Altitude
		{
			set{ _altitude=value;}
			get{return _altitude;}
		}
		/// <summary>
		/// 
		/// </summary>
		public string Lookdown
		{
			set{ _lookdown=value;}
			get{return _lookdown;}
		}
		/// <summary>
		/// 
		/// </summary>
		public decimal? CoverageFraction
		{
			set{ _coveragefraction=value;}
			get{return _coveragefraction;}
		}
		/// <summary>
		/// 
		/// </summary>
		public decimal? AverageHeight
		{
			set{ _averageheight=value;}
			get{return _averageheight;}
		}
		/// <summary>
		/// 
		/// </summary>
		public decimal? PlantAmout
		{
			set{ _plantamout=value;}
			get{return _plantamout;}
		}
		/// <summary>
		/// 
		/// </summary>
		public string MainPlant
		{
			set{ _mainplant=value;}
			get{return _mainplant;}
		}
		/// <summary>
		/// 
		/// </summary>
		public decimal? NonEdibleGrassAmout
		{
			set{ _nonediblegrassamout=value;}
			get{return _nonediblegrassamout;}
		}
		/// <summary>
		/// 
		/// </summary>
		public string NonEdibleGrass
		{
			set{ _nonediblegrass=value;}
			get{return _nonediblegrass;}
		}
		/// <summary>
		/// 
		/// </summary>
		public decimal? TotalGrassFreshWeight
		{
			set{ _totalgrassfreshweight=value;}
			get{return _totalgrassfreshweight;}
		}
		/// <summary>
		/// 
		/// </summary>
		public decimal? TotalGrassDryWeight
		{
			set{ _totalgrassdryweight=value;}
			get{return _totalgrassdryweight;}
		}
		/// <summary>
		/// 
		/// </summary>
		public decimal? EdibleGrassFreshWeight
		{
			set{ _ediblegrassfreshweight=value;}
			get{return _ediblegrassfreshweight;}
		}
		/// <summary>
		/// 
		/// </summary>
		public decimal? EdibleGrassDryWeight
		{
			set{ _ediblegrassdryweight=value;}
			get{return _ediblegrassdryweight;}
		}
		/// <summary>
		/// 
		/// </summary>
		public string Remark
		{
			set{ _remark=value;}
			get{return _remark;}
		}
		/// <summary>
		/// 
		/// </summary>
		public DateTime? InvestigationTime
		{
			set{ _investigationtime=value;}
			get{return _investigationtime;}
		}
		/// <summary>
		/// 
		/// </summary>
		public string Investigationtor
		{
			set{ _investigationtor=value;}
			get{return _investigationtor;}
		}
		/// <summary>
		/// 
		/// </summary>
		public string GrassQuadratNo
		{
			set{ _grassquadratno=value;}
			get{return _grassquadratno;}
		}
		/// <summary>
		/// 
		/// </summary>
		public string LitterCondition
		{
			set{ _littercondition=value;}
			get{return _littercondition;}
		}
		#endregion Model

	}
}
