/*
 * Carries one shrub sample plot record: the plot's identity and location, weights, heights and
 * coverage figures, and the year. Each property is a plain get/set over its own private field, so
 * the class holds no rules of its own.
 */
using System;

namespace GrassPlantInfo.Contract.DTO.Admin
{
	/// <summary>
	/// Serializers that work on fields record the private field names, so renaming a field changes
	/// the serialized shape even when the public property keeps its name.
	/// </summary>
	[Serializable]
	public class BushSampleDto
	{
		/// <summary>
		/// The numeric Id is separate from the string SamplePlotID further down; nothing here ties
		/// the two together.
		/// </summary>
		private int _id;
		public int Id
		{
			get{ return _id; }
			set{ _id = value; }
		}
		private string _sampleplotname;
		public string SamplePlotName
		{
			get{ return _sampleplotname; }
			set{ _sampleplotname = value; }
		}
		/// <summary>
		/// Every measurement is decimal? so a reading that was never taken stays null instead of
		/// turning into 0. Callers must handle null before doing arithmetic.
		/// </summary>
		private decimal? _totalgrassfreshweight;
		public decimal? TotalGrassFreshWeight
		{
			get{ return _totalgrassfreshweight; }
			set{ _totalgrassfreshweight = value; }
		}
		private decimal? _totalgrassdryweight;
		public decimal? TotalGrassDryWeight
		{
			get{ return _totalgrassdryweight; }
			set{ _totalgrassdryweight = value; }
		}
		private decimal? _grassfreshweight;
		public decimal? GrassFreshWeight
		{
			get{ return _grassfreshweight; }
			set{ _grassfreshweight = value; }
		}
		private decimal? _grassdryweight;
		public decimal? GrassDryWeight
		{
			get{ return _grassdryweight; }
			set{ _grassdryweight = value; }
		}
		/// <summary>
		/// The averages are stored values supplied by the caller; nothing here derives them from
		/// the totals.
		/// </summary>
		private decimal? _averagegrassfreshweight;
		public decimal? AverageGrassFreshWeight
		{
			get{ return _averagegrassfreshweight; }
			set{ _averagegrassfreshweight = value; }
		}
		private decimal? _averagegrassdryweight;
		public decimal? AverageGrassDryWeight
		{
			get{ return _averagegrassdryweight; }
			set{ _averagegrassdryweight = value; }
		}
		private decimal? _ediblegrassfreshweight;
		public decimal? EdibleGrassFreshWeight
		{
			get{ return _ediblegrassfreshweight; }
			set{ _ediblegrassfreshweight = value; }
		}
		private decimal? _ediblegrassdryweight;
		public decimal? EdibleGrassDryWeight
		{
			get{ return _ediblegrassdryweight; }
			set{ _ediblegrassdryweight = value; }
		}
		private decimal? _bushgrassamount;
		public decimal? BushGrassAmount
		{
			get{ return _bushgrassamount; }
			set{ _bushgrassamount = value; }
		}
		private decimal? _bushaverageheight;
		public decimal? BushAverageHeight
		{
			get{ return _bushaverageheight; }
			set{ _bushaverageheight = value; }
		}
		private decimal? _averageheight;
		public decimal? AverageHeight
		{
			get{ return _averageheight; }
			set{ _averageheight = value; }
		}
		private decimal? _coveragefraction;
		public decimal? CoverageFraction
		{
			get{ return _coveragefraction; }
			set{ _coveragefraction = value; }
		}
		private decimal? _coveragearea;
		public decimal? CoverageArea
		{
			get{ return _coveragearea; }
			set{ _coveragearea = value; }
		}
		/// <summary>
		/// Longitude, latitude and altitude are decimal? as well, so a plot with no coordinates
		/// keeps null in each.
		/// </summary>
		private decimal? _longitude;
		public decimal? Longitude
		{
			get{ return _longitude; }
			set{ _longitude = value; }
		}
		private decimal? _latitude;
		public decimal? Latitude
		{
			get{ return _latitude; }
			set{ _latitude = value; }
		}
		private decimal? _altitude;
		public decimal? Altitude
		{
			get{ return _altitude; }
			set{ _altitude = value; }
		}
		private string _sampleplotid;
		public string SamplePlotID
		{
			get{ return _sampleplotid; }
			set{ _sampleplotid = value; }
		}
	    /// <summary>
	    /// Year is a string, unlike ProjectDto.Yearly, which is an int.
	    /// </summary>
	    public string Year { get; set; }
	}
}
