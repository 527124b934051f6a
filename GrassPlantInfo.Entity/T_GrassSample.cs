/*
 * Holds one grass sample measurement: fresh and dry weights of edible and total grass, plant
 * counts, average height, coverage, plot area and position. All of these are nullable decimals, so
 * an unmeasured value stays null rather than zero. Every value sits behind a bare get/set pair
 * with no checks, so any number, including a negative or out-of-range one, is stored as given. The
 * sample refers to a plot only through the SamplePlotID string, and nothing here checks that such
 * a plot exists.
 */
using System;
namespace GrassPlantInfo.Entity
{
	/// <summary>
	/// Serializable marks the type for runtime serialization, which works on the private fields,
	/// including the compiler-generated one behind the auto-property Year.
	/// </summary>
	[Serializable]
	public class T_GrassSample
	{
               public T_GrassSample()
		{}
	           
        #region Model
        private string _id;
		private string _sampleplotname;
		private  decimal?  _ediblegrassfreshweight;
		private  decimal?  _ediblegrassdryweight;
		private  decimal?  _totalgrassfreshweight;
		private  decimal?  _totalgrassdryweight;
		private  decimal?  _nonediblegrassamout;
		private  decimal?  _plantamout;
		private  decimal?  _averageheight;
		private  decimal?  _coveragefraction;
		private  decimal?  _sampleplotarea;
		/// <summary>
		/// Longitude, latitude and altitude have no range check, so a longitude outside ±180 or a
		/// latitude outside ±90 is accepted unchanged.
		/// </summary>
		private  decimal?  _longitude;
		private  decimal?  _latitude;
		private  decimal?  _altitude;
		private string _sampleplotid;
		public string Id
		{
			set{ _id=value;}
			get{return _id;}
		}
		public string SamplePlotName
		{
			set{ _sampleplotname=value;}
			get{return _sampleplotname;}
		}
		public decimal? EdibleGrassFreshWeight
		{
			set{ _ediblegrassfreshweight=value;}
			get{return _ediblegrassfreshweight;}
		}
		public decimal? EdibleGrassDryWeight
		{
			set{ _ediblegrassdryweight=value;}
			get{return _ediblegrassdryweight;}
		}
		public decimal? TotalGrassFreshWeight
		{
			set{ _totalgrassfreshweight=value;}
			get{return _totalgrassfreshweight;}
		}
		public decimal? TotalGrassDryWeight
		{
			set{ _totalgrassdryweight=value;}
			get{return _totalgrassdryweight;}
		}
		public decimal? NonEdibleGrassAmout
		{
			set{ _nonediblegrassamout=value;}
			get{return _nonediblegrassamout;}
		}
		public decimal? PlantAmout
		{
			set{ _plantamout=value;}
			get{return _plantamout;}
		}
		public decimal? AverageHeight
		{
			set{ _averageheight=value;}
			get{return _averageheight;}
		}
		public decimal? CoverageFraction
		{
			set{ _coveragefraction=value;}
			get{return _coveragefraction;}
		}
		public decimal? SamplePlotArea
		{
			set{ _sampleplotarea=value;}
			get{return _sampleplotarea;}
		}
		public decimal? Longitude
		{
			set{ _longitude=value;}
			get{return _longitude;}
		}
		public decimal? Latitude
		{
			set{ _latitude=value;}
			get{return _latitude;}
		}
		public decimal? Altitude
		{
			set{ _altitude=value;}
			get{return _altitude;}
		}
		/// <summary>
		/// Kept as a string, like Id, so identifiers are compared as text and not as numbers.
		/// </summary>
		public string SamplePlotID
		{
			set{ _sampleplotid=value;}
			get{return _sampleplotid;}
		}
        /// <summary>
        /// 采样时间
        /// </summary>
        public string Year { get; set; }
		#endregion Model

	}
}
