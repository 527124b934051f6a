/*
 * Holds the area and ratio of one sandification class for a year, in the same shape as
 * SandificationAreaDto. It differs in that the grassland flag is a string and the class is not
 * marked Serializable.
 */
using System;

namespace GrassPlantInfo.Contract.DTO.GIS
{
    /// <summary>
    /// 沙化面积统计（按沙化类型）
    /// </summary>
    public class SandificationAreatStatisticsByClassDto
    {
        private int _Id;

        /// <summary>
        /// 设置/获取 ID
        /// </summary>
        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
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
        private Decimal? _Area;

        /// <summary>
        /// 设置/获取 面积
        /// </summary>
        public Decimal? Area
        {
            get { return _Area; }
            set { _Area = value; }
        }
        private Decimal? _Ratio;

        /// <summary>
        /// 设置/获取 比例
        /// </summary>
        public Decimal? Ratio
        {
            get { return _Ratio; }
            set { _Ratio = value; }
        }
        /// <summary>
        /// Int16, which has the same range as the short Year on SandificationAreaDto.
        /// </summary>
        private Int16 _Year;

        /// <summary>
        /// 设置/获取 年份
        /// </summary>
        public Int16 Year
        {
            get { return _Year; }
            set { _Year = value; }
        }
        /// <summary>
        /// A string, unlike the int IsRangeLand on SandificationAreaDto, so values copied from
        /// there must be turned into text, such as 1 becoming "1".
        /// </summary>
        private string _IsRangLand;

        /// <summary>
        /// 设置/获取 是否草地
        /// </summary>
        public string IsRangLand
        {
            get { return _IsRangLand; }
            set { _IsRangLand = value; }
        }
    }
}
