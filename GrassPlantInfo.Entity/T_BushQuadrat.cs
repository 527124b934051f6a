/*
 * Serializable record of one bush quadrat survey entry with plot ID, year and quadrat number. It
 * holds position, two photo numbers, counts and names for the plant and small-bush layer and for
 * the bush and large-plant layer, average heights, averaged, per-quadrat and total fresh and dry
 * weights, coverage figures, investigation time and investigator, a separate bush quadrat number
 * and a litter description. Every property is a plain get/set over its own private field, with no
 * validation and no derived values.
 */
using System;
namespace GrassPlantInfo.Entity
{
    /// <summary>
    /// T_BushQuadrat:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class T_BushQuadrat
    {
        /// <summary>
        /// Nothing is initialized in the constructor, so every nullable field and every string
        /// starts null.
        /// </summary>
        public T_BushQuadrat()
        { }
        #region Model

        private string _sampleplotid;
        /// <summary>
        /// Year is a nullable decimal here, while T_BushSample and SoilSample hold Year as a
        /// string, so moving a year between these types needs an explicit conversion, for example
        /// decimal.Parse("2020") giving 2020m.
        /// </summary>
        private decimal? _year;
        private string _quadratno;
        /// <summary>
        /// PhotoNO1 and PhotoNO are separate strings; neither is filled from the other.
        /// </summary>
        private string _photono1;
        private string _photono;
        private decimal? _longitude;
        private decimal? _latitude;
        private decimal? _altitude;
        /// <summary>
        /// Type counts are decimals rather than integers, so 3m compares equal to 3 but fractional
        /// values are not prevented.
        /// </summary>
        private decimal? _plantandsmallbushtypecount;
        /// <summary>
        /// Names are kept as one string next to the count; nothing here checks that the number of
        /// names matches the count.
        /// </summary>
        private string _plantandsmallbushname;
        private decimal? _averageheight;
        /// <summary>
        /// The four averaged weights are independent of the per-quadrat and total weights below; no
        /// property computes one from another, so callers must keep them consistent.
        /// </summary>
        private decimal? _avggrassfreshweight;
        private decimal? _avggrassdryweight;
        private decimal? _avgediblegrassfreshweight;
        private decimal? _avgediblegrassdryweight;
        private string _bushandbigplant;
        /// <summary>
        /// TotalCoverageArea and TotalConverage are distinct fields that are never synchronized;
        /// setting one leaves the other unchanged.
        /// </summary>
        private decimal? _totalcoveragearea;
        private decimal? _grassfreshweight;
        private decimal? _grassdryweight;
        /// <summary>
        /// BushAverageHeight and AverageHeight are separate values, and neither is derived from the
        /// other.
        /// </summary>
        private decimal? _bushaverageheight;
        private decimal? _totalconverage;
        /// <summary>
        /// Totals are set directly, not summed from GrassFreshWeight or the averages; for example,
        /// setting GrassFreshWeight to 5 leaves TotalGrassFreshWeight null.
        /// </summary>
        private decimal? _totalgrassfreshweight;
        private decimal? _totalgrassdryweight;
        /// <summary>
        /// Nullable, so an entry with no recorded investigation time stays null instead of
        /// DateTime.MinValue.
        /// </summary>
        private DateTime? _investigationtime;
        private decimal? _bushandbigplanttypecount;
        /// <summary>
        /// Free text; any length, or null, is accepted.
        /// </summary>
        private string _investigationtor;
        /// <summary>
        /// BushQuadratNo is stored separately from QuadratNo, and the two strings are not tied
        /// together here.
        /// </summary>
        private string _bushquadratno;
        /// <summary>
        /// Free text, with no fixed set of values enforced.
        /// </summary>
        private string _littercondition;
        /// <summary>
        /// 
        /// </summary>
        public string SamplePlotID
        {
            set { _sampleplotid = value; }
            get { return _sampleplotid; }
        }
        /// <summary>
        /// 
        /// </summary>
        public decimal? Year
        {
            set { _year = value; }
            get { return _year; }
        }
        /// <summary>
        /// 
        /// </summary>
        public string QuadratNo
        {
            set { _quadratno = value; }
            get { return _quadratno; }
        }
        /// <summary>
        /// 
        /// </summary>
        public string PhotoNO1
        {
            set { _photono1 = value; }
            get { return _photono1; }
        }
        /// <summary>
        /// 
        /// </summary>
        public string PhotoNO
        {
            set { _photono = value; }
            get { return _photono; }
        }
        /// <summary>
        /// 
        /// </summary>
        public decimal? Longitude
        {
            set { _longitude = value; }
            get { return _longitude; }
        }
        /// <summary>
        /// 
        /// </summary>
        public decimal? Latitude
        {
            set { _latitude = value; }
            get { return _latitude; }
        }
        /// <summary>
        /// 
        /// </summary>
        public decimal? Altitude
        {
            set { _altitude = value; }
            get { return _altitude; }
        }
        /// <summary>
        /// 
        /// </summary>
        public decimal? PlantAndSmallBushTypeCount
        {
            set { _plantandsmallbushtypecount = value; }
            get { return _plantandsmallbushtypecount; }
        }
        /// <summary>
        /// 
        /// </summary>
        public string PlantAndSmallBushName
        {
            set { _plantandsmallbushname = value; }
            get { return _plantandsmallbushname; }
        }
        /// <summary>
        /// 
        /// </summary>
        public decimal? AverageHeight
        {
            set { _averageheight = value; }
            get { return _averageheight; }
        }
        /// <summary>
        /// 
        /// </summary>
        public decimal? AvgGrassFreshWeight
        {
            set { _avggrassfreshweight = value; }
            get { return _avggrassfreshweight; }
        }
        /// <summary>
        /// 
        /// </summary>
        public decimal? AvgGrassDryWeight
        {
            set { _avggrassdryweight = value; }
            get { return _avggrassdryweight; }
        }
        /// <summary>
        /// 
        /// </summary>
        public decimal? AvgEdibleGrassFreshWeight
        {
            set { _avgediblegrassfreshweight = value; }
            get { return _avgediblegrassfreshweight; }
        }
        /// <summary>
        /// 
        /// </summary>
        public decimal? AvgEdibleGrassDryWeight
        {
            set { _avgediblegrassdryweight = value; }
            get { return _avgediblegrassdryweight; }
        }
        /// <summary>
        /// 
        /// </summary>
        public string BushAndBigPlant
        {
            set { _bushandbigplant = value; }
            get { return _bushandbigplant; }
        }
        /// <summary>
        /// 
        /// </summary>
        public decimal? TotalCoverageArea
        {
            set { _totalcoveragearea = value; }
            get { return _totalcoveragearea; }
        }
        /// <summary>
        /// 
        /// </summary>
        public decimal? GrassFreshWeight
        {
            set { _grassfreshweight = value; }
            get { return _grassfreshweight; }
        }
        /// <summary>
        /// 
        /// </summary>
        public decimal? GrassDryWeight
        {
            set { _grassdryweight = value; }
            get { return _grassdryweight; }
        }
        /// <summary>
        /// 
        /// </summary>
        public decimal? BushAverageHeight
        {
            set { _bushaverageheight = value; }
            get { return _bushaverageheight; }
        }
        /// <summary>
        /// 
        /// </summary>
        public decimal? TotalConverage
        {
            set { _totalconverage = value; }
            get { return _totalconverage; }
        }
        /// <summary>
        /// 
        /// </summary>
        public decimal? TotalGrassFreshWeight
        {
            set { _totalgrassfreshweight = value; }
            get { return _totalgrassfreshweight; }
        }
        /// <summary>
        /// 
        /// </summary>
        public decimal? TotalGrassDryWeight
        {
            set { _totalgrassdryweight = value; }
            get { return _totalgrassdryweight; }
        }
        /// <summary>
        /// 
        /// </summary>
        public DateTime? InvestigationTime
        {
            set { _investigationtime = value; }
            get { return _investigationtime; }
        }
        /// <summary>
        /// 
        /// </summary>
        public decimal? BushAndBigPlantTypeCount
        {
            set { _bushandbigplanttypecount = value; }
            get { return _bushandbigplanttypecount; }
        }
        /// <summary>
        /// 
        /// </summary>
        public string Investigationtor
        {
            set { _investigationtor = value; }
            get { return _investigationtor; }
        }
        /// <summary>
        /// 
        /// </summary>
        public string BushQuadratNo
        {
            set { _bushquadratno = value; }
            get { return _bushquadratno; }
        }
        /// <summary>
        /// 
        /// </summary>
        public string LitterCondition
        {
            set { _littercondition = value; }
            get { return _littercondition; }
        }
        #endregion Model
    }
}
