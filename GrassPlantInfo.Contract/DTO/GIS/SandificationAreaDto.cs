/*
 * Holds the area and ratio of one sandification type for a year and grassland flag, with each
 * property reading and writing its own private field. It is marked Serializable, so field-based
 * serializers can persist it.
 */
using System;

namespace GrassPlantInfo.Contract.DTO.GIS
{
    /// <summary>
    /// 沙化面积比例统计表
    /// </summary>
    [Serializable]
    public class SandificationAreaDto
    {
        private int _id;

        /// <summary>
        /// 设置/获取 ID
        /// </summary>
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _ClassifyType;

        /// <summary>
        /// 设置/获取 沙化类型
        /// </summary>
        public string ClassifyType
        {
            get { return _ClassifyType; }
            set { _ClassifyType = value; }
        }
        /// <summary>
        /// Nullable, so an area that was never filled stays null instead of 0.
        /// </summary>
        private decimal? _Area;

        /// <summary>
        /// 设置/获取 面积
        /// </summary>
        public decimal? Area
        {
            get { return _Area; }
            set { _Area = value; }
        }
        private decimal? _Ratio;

        /// <summary>
        /// 设置/获取 比例
        /// </summary>
        public decimal? Ratio
        {
            get { return _Ratio; }
            set { _Ratio = value; }
        }
        /// <summary>
        /// A short, so it holds values up to 32767; other GIS types use int for the year, and the
        /// request types use string.
        /// </summary>
        private short _Year;

        /// <summary>
        /// 设置/获取 年份
        /// </summary>
        public short Year
        {
            get { return _Year; }
            set { _Year = value; }
        }
        private int _IsRangeLand;

        /// <summary>
        /// 设置/获取 是否草地
        /// </summary>
        public int IsRangeLand
        {
            get { return _IsRangeLand; }
            set { _IsRangeLand = value; }
        }
    }
}
