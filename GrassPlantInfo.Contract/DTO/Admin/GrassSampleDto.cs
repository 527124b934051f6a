/*
 * Carries one grass sample plot record: identity, edible and total weights, amounts, height,
 * coverage, plot area, location and year. It is a plain property bag, and each property reads and
 * writes its own private field.
 */
using System;

namespace GrassPlantInfo.Contract.DTO.Admin
{
	/// <summary>
	/// Serializers that work on fields store the private field names, so renaming a field changes
	/// the serialized form.
	/// </summary>
	[Serializable]
	public class GrassSampleDto
	{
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
		/// All measurements are decimal? so an unrecorded value stays null rather than 0. Any sum
		/// or ratio built from them has to handle null first.
		/// </summary>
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
		/// <summary>
		/// The spelling "Amout" is part of the public property name. Anything that binds by name
		/// has to use it exactly.
		/// </summary>
		private decimal? _nonediblegrassamout;
		public decimal? NonEdibleGrassAmout
		{
			get{ return _nonediblegrassamout; }
			set{ _nonediblegrassamout = value; }
		}
		private decimal? _plantamout;
		public decimal? PlantAmout
		{
			get{ return _plantamout; }
			set{ _plantamout = value; }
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
		/// <summary>
		/// SamplePlotArea is stored as given; nothing in this class relates it to coverage or
		/// weights.
		/// </summary>
		private decimal? _sampleplotarea;
		public decimal? SamplePlotArea
		{
			get{ return _sampleplotarea; }
			set{ _sampleplotarea = value; }
		}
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
	    /// Year is a string, and filtering on it compares text.
	    /// </summary>
	    public string Year { get; set; }
	}
}
