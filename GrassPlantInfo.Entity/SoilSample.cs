/*
 * Serializable record of one soil sample: a string ID, the sample plot name, longitude, latitude
 * and altitude, a year kept as a string, and measurement values held as nullable decimals. Most
 * measurements come as a 20 and a 40 variant (Soc, Ph, An, Ap, Ak), and there are also Moisture
 * and Moisture40.
 */
using System;
namespace GrassPlantInfo.Entity
{
    /// <summary>
    /// SoilSample:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class SoilSample
    {
        /// <summary>
        /// The explicit parameterless constructor adds nothing to the implicit one, but it keeps
        /// parameterless construction available if another constructor is added.
        /// </summary>
        public SoilSample()
        { }
        #region Model
        /// <summary>
        /// 
        /// </summary>
        public string Id
        {
            set;
            get;
        }
        /// <summary>
        /// 
        /// </summary>
        public string SamplePlotName
        {
            set;
            get;
        }
        /// <summary>
        /// 
        /// </summary>
        public decimal? Longitude
        {
            // Nullable, so a missing reading stays null rather than becoming 0; callers must check
            // HasValue before doing arithmetic.
            set;
            get;
        }
        /// <summary>
        /// 
        /// </summary>
        public decimal? Latitude
        {
            set;
            get;
        }
        /// <summary>
        /// 
        /// </summary>
        public decimal? Altitude
        {
            set;
            get;
        }
        /// <summary>
        /// 
        /// </summary>
        public string Year
        {
            // Year is a string here, not a number, so comparing or sorting years is text-based;
            // "2019" sorts before "2020" only while both have the same number of digits.
            set;
            get;
        }
        /// <summary>
        /// 
        /// </summary>
        public decimal? Soc20
        {
            set;
            get;
        }
        /// <summary>
        /// 
        /// </summary>
        public decimal? Soc40
        {
            set;
            get;
        }
        /// <summary>
        /// 
        /// </summary>
        public decimal? Ph20
        {
            set;
            get;
        }
        /// <summary>
        /// 
        /// </summary>
        public decimal? Ph40
        {
            set;
            get;
        }
        /// <summary>
        /// 
        /// </summary>
        public decimal? An20
        {
            set;
            get;
        }
        /// <summary>
        /// 
        /// </summary>
        public decimal? An40
        {
            set;
            get;
        }
        /// <summary>
        /// 
        /// </summary>
        public decimal? Ap20
        {
            set;
            get;
        }
        /// <summary>
        /// 
        /// </summary>
        public decimal? Ap40
        {
            set;
            get;
        }
        /// <summary>
        /// 
        /// </summary>
        public decimal? Ak20
        {
            set;
            get;
        }
        /// <summary>
        /// 
        /// </summary>
        public decimal? Ak40
        {
            set;
            get;
        }
        /// <summary>
        /// 
        /// </summary>
        public decimal? Moisture
        {
            // Moisture has no suffix while its pair is named Moisture40; both stay null until set.
            set;
            get;
        }
        /// <summary>
        /// 
        /// </summary>
        public decimal? Moisture40
        {
            set;
            get;
        }
        #endregion Model
    }
}
