/*
 * Holds one row of model data for a sample plot. It has the same grass weights, counts, height,
 * coverage and location fields as the grass sample type, plus a separate bush average height and a
 * year. Measurements are nullable decimals, so a missing value is null and not zero. ID is a
 * non-nullable int that stays 0 until assigned. Every property is a bare get/set over its private
 * field, with no validation and no derived values.
 */
using System;
namespace GrassPlantInfo.Entity
{
	/// <summary>
	/// T_ModelData:实体类
	/// </summary>
	[Serializable]
	public class T_ModelData
	{
        public T_ModelData()
		{}
        #region Model
        /// <summary>
        /// Integer key, whereas the grass sample type keys its rows with a string Id.
        /// </summary>
        private int _id;
		private string _sampleplotname;
		private  decimal?  _longitude;
		private  decimal?  _latitude;
		private  decimal?  _altitude;
		private  decimal?  _totalgrassfreshweight;
		private  decimal?  _totalgrassdryweight;
		private  decimal?  _ediblegrassfreshweight;
		private  decimal?  _ediblegrassdryweight;
		private  decimal?  _nonediblegrassamout;
		private  decimal?  _plantamout;
		/// <summary>
		/// Stored apart from AverageHeight so bush height and overall height can differ; neither is
		/// computed from the other.
		/// </summary>
		private  decimal?  _bushaverageheight;
		private  decimal?  _averageheight;
		private  decimal?  _coveragefraction;
		private  decimal?  _sampleplotarea;
		private string _sampleplotid;
		/// <summary>
		/// Year is text here, so values sort and compare as strings; for example, "2015" sorts
		/// before "9".
		/// </summary>
		private string _year;
		public int ID
		{
			set{ _id=value;}
			get{return _id;}
		}
		public string SamplePlotName
		{
			set{ _sampleplotname=value;}
			get{return _sampleplotname;}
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
		public decimal? BushAverageHeight
		{
			set{ _bushaverageheight=value;}
			get{return _bushaverageheight;}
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
		public string SamplePlotID
		{
			set{ _sampleplotid=value;}
			get{return _sampleplotid;}
		}
		public string Year
		{
			set{ _year=value;}
			get{return _year;}
		}
		#endregion Model

	}
}
