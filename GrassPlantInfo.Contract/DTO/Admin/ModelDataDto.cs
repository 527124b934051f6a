/*
 * Holds one sample plot's record: its name and ID, position as longitude, latitude and altitude,
 * grass fresh and dry weights in total and for edible grass, heights, coverage, plot area and a
 * year. Each property reads and writes its own private field with no checks or conversions, so any
 * value, including a negative one, is kept as given. Every measurement is a nullable decimal, so
 * null can tell an unrecorded value apart from a recorded zero. The class is marked Serializable,
 * so field-based serializers see the underscored backing fields rather than the property names.
 */
using System;

namespace GrassPlantInfo.Contract.DTO.Admin
{
    [Serializable]
    public class ModelDataDto
    {
        /// <summary>
        /// Non-nullable, so a new instance has ID 0 until one is assigned.
        /// </summary>
        private Int32 _id;
        private String _sampleplotname;
        private Decimal? _longitude;
        private Decimal? _latitude;
        private Decimal? _altitude;
        private Decimal? _totalgrassfreshweight;
        private Decimal? _totalgrassdryweight;
        private Decimal? _ediblegrassfreshweight;
        private Decimal? _ediblegrassdryweight;
        private Decimal? _nonediblegrassamout;
        private Decimal? _plantamout;
        private Decimal? _bushaverageheight;
        private Decimal? _averageheight;
        private Decimal? _coveragefraction;
        private Decimal? _sampleplotarea;
        /// <summary>
        /// The plot ID and the year are held as text, so their format is whatever the caller
        /// supplies; Year here is a string, while the GIS statistics types use int or short.
        /// </summary>
        private string _sampleplotid;
        private string _year;


        public Int32 ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public String SamplePlotName
        {
            get { return _sampleplotname; }
            set { _sampleplotname = value; }
        }

        public Decimal? Longitude
        {
            get { return _longitude; }
            set { _longitude = value; }
        }

        public Decimal? Latitude
        {
            get { return _latitude; }
            set { _latitude = value; }
        }

        public Decimal? Altitude
        {
            get { return _altitude; }
            set { _altitude = value; }
        }

        public Decimal? TotalGrassFreshWeight
        {
            get { return _totalgrassfreshweight; }
            set { _totalgrassfreshweight = value; }
        }

        public Decimal? TotalGrassDryWeight
        {
            get { return _totalgrassdryweight; }
            set { _totalgrassdryweight = value; }
        }

        public Decimal? EdibleGrassFreshWeight
        {
            get { return _ediblegrassfreshweight; }
            set { _ediblegrassfreshweight = value; }
        }

        public Decimal? EdibleGrassDryWeight
        {
            get { return _ediblegrassdryweight; }
            set { _ediblegrassdryweight = value; }
        }

        public Decimal? NonEdibleGrassAmout
        {
            get { return _nonediblegrassamout; }
            set { _nonediblegrassamout = value; }
        }

        public Decimal? PlantAmout
        {
            get { return _plantamout; }
            set { _plantamout = value; }
        }

        public Decimal? BushAverageHeight
        {
            get { return _bushaverageheight; }
            set { _bushaverageheight = value; }
        }

        public Decimal? AverageHeight
        {
            get { return _averageheight; }
            set { _averageheight = value; }
        }

        public Decimal? CoverageFraction
        {
            get { return _coveragefraction; }
            set { _coveragefraction = value; }
        }

        public Decimal? SamplePlotArea
        {
            get { return _sampleplotarea; }
            set { _sampleplotarea = value; }
        }

        public string SamplePlotID
        {
            get { return _sampleplotid; }
            set { _sampleplotid = value; }
        }

        public string Year
        {
            get { return _year; }
            set { _year = value; }
        }

    }
}
