/*
 * Serializable record of a sample taken under bushes: an ID, plot name and plot ID, position, a
 * year string and nullable decimal measures covering total, per-sample, averaged and edible fresh
 * and dry weights, a yield per mu, average heights, coverage fraction and crown area. Every
 * property except Year reads and writes its own private field, and Year is an auto-property. No
 * value is computed from another inside the class.
 */
using System;
namespace GrassPlantInfo.Entity
{
    /// 本类记录灌丛下样品信息
    [Serializable]
    public class T_BushSample
    {
        
        /// <summary>
        /// No constructor is declared, so the compiler supplies a public parameterless one and
        /// every field starts null.
        /// </summary>
        private string _id;
        private string _sampleplotname;
        /// <summary>
        /// The documented units differ: the totals are jin per mu and GrassFreshWeight and
        /// GrassDryWeight are jin, while the average and edible weights are grams, so mixing them
        /// in arithmetic needs a unit conversion first.
        /// </summary>
        private decimal? _totalgrassfreshweight;
        private decimal? _totalgrassdryweight;
        private decimal? _grassfreshweight;
        private decimal? _grassdryweight;
        private decimal? _averagegrassfreshweight;
        private decimal? _averagegrassdryweight;
        private decimal? _ediblegrassfreshweight;
        private decimal? _ediblegrassdryweight;
        /// <summary>
        /// Stored directly, not derived from the weights; for example, setting
        /// EdibleGrassFreshWeight to 120 leaves BushGrassAmount null.
        /// </summary>
        private decimal? _bushgrassamount;
        private decimal? _bushaverageheight;
        private decimal? _averageheight;
        /// <summary>
        /// Documented as a percent, so 35 means 35 percent; no check keeps it between 0 and 100.
        /// </summary>
        private decimal? _coveragefraction;
        /// <summary>
        /// Independent of CoverageFraction; neither is updated when the other changes.
        /// </summary>
        private decimal? _coveragearea;
        /// <summary>
        /// Coordinates are nullable with no range check, so any decimal is stored as given.
        /// </summary>
        private decimal? _longitude;
        private decimal? _latitude;
        private decimal? _altitude;
        /// <summary>
        /// Plot ID is a string, as in T_BushQuadrat, so matching the two records by plot ID
        /// compares text, not numbers.
        /// </summary>
        private string _sampleplotid;

        /// <summary>
        /// ID
        /// </summary>
       
        public string Id
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 样地名称
        /// </summary>
        public string SamplePlotName
        {
            set { _sampleplotname = value; }
            get { return _sampleplotname; }
        }
        /// <summary>
        /// 鲜草产量（斤/亩）
        /// </summary>
        public decimal? TotalGrassFreshWeight
        {
            set { _totalgrassfreshweight = value; }
            get { return _totalgrassfreshweight; }
        }
        /// <summary>
        /// 干草产量（斤/亩)
        /// </summary>
        public decimal? TotalGrassDryWeight
        {
            set { _totalgrassdryweight = value; }
            get { return _totalgrassdryweight; }
        }
        /// <summary>
        ///鲜草重量（斤）
        /// </summary>
        public decimal? GrassFreshWeight
        {
            set { _grassfreshweight = value; }
            get { return _grassfreshweight; }
        }
        /// <summary>
        /// 干草重量（斤）
        /// </summary>
        public decimal? GrassDryWeight
        {
            set { _grassdryweight = value; }
            get { return _grassdryweight; }
        }
        /// <summary>
        /// 下层牧草鲜重（g)
        /// </summary>
        public decimal? AverageGrassFreshWeight
        {
            set { _averagegrassfreshweight = value; }
            get { return _averagegrassfreshweight; }
        }
        /// <summary>
        /// 下层牧草干重（g）
        /// </summary>
        public decimal? AverageGrassDryWeight
        {
            set { _averagegrassdryweight = value; }
            get { return _averagegrassdryweight; }
        }
        /// <summary>
        /// 可食牧草鲜重（g）
        /// </summary>
        public decimal? EdibleGrassFreshWeight
        {
            set { _ediblegrassfreshweight = value; }
            get { return _ediblegrassfreshweight; }
        }
        /// <summary>
        /// 可食牧草干重（g）
        /// </summary>
        public decimal? EdibleGrassDryWeight
        {
            set { _ediblegrassdryweight = value; }
            get { return _ediblegrassdryweight; }
        }
        /// <summary>
        /// 灌丛下牧草产量(折合到亩)
        /// </summary>
        public decimal? BushGrassAmount
        {
            set { _bushgrassamount = value; }
            get { return _bushgrassamount; }
        }
        /// <summary>
        /// 灌木平均高度
        /// </summary>
        public decimal? BushAverageHeight
        {
            set { _bushaverageheight = value; }
            get { return _bushaverageheight; }
        }
        /// <summary>
        /// 灌木下牧草平均高度
        /// </summary>
        public decimal? AverageHeight
        {
            set { _averageheight = value; }
            get { return _averageheight; }
        }
        /// <summary>
        /// 覆盖度(%)
        /// </summary>
        public decimal? CoverageFraction
        {
            set { _coveragefraction = value; }
            get { return _coveragefraction; }
        }
        /// <summary>
        /// 冠幅面积（m2)
        /// </summary>
        public decimal? CoverageArea
        {
            set { _coveragearea = value; }
            get { return _coveragearea; }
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
        /// ID
        /// </summary>
   
        public string SamplePlotID
        {
            set { _sampleplotid = value; }
            get { return _sampleplotid; }
        }
        /// <summary>
        /// 年份
        /// </summary>
        public string Year
        {
            // Year is a string here but a nullable decimal in T_BushQuadrat and T_GrassQuadrat, so
            // matching a sample to a quadrat by year needs a conversion, such as "2020" to 2020m.
            set;
            get;
        }

    }
}
