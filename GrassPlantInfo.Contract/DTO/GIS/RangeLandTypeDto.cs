/*
 * Holds the area and ratio of one grassland type for a year, as plain properties over private
 * fields.
 */
namespace GrassPlantInfo.Contract.DTO.GIS
{
    /// <summary>
    /// 草地类型统计
    /// </summary>
    public class RangeLandTypeDto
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
        private string _RangeLandType;

        /// <summary>
        /// 草地类型
        /// </summary>
        public string RangeLandType
        {
            get { return _RangeLandType; }
            set { _RangeLandType = value; }
        }
        /// <summary>
        /// Area and Ratio are non-nullable floats, so an unset value reads 0 and cannot be told
        /// apart from a real zero; each keeps about seven significant digits.
        /// </summary>
        private float _Area;

        /// <summary>
        /// 面积
        /// </summary>
        public float Area
        {
            get { return _Area; }
            set { _Area = value; }
        }
        private float _Ratio;

        /// <summary>
        /// 比例
        /// </summary>
        public float Ratio
        {
            get { return _Ratio; }
            set { _Ratio = value; }
        }
        private int _Year;

        /// <summary>
        /// 年份
        /// </summary>
        public int Year
        {
            get { return _Year; }
            set { _Year = value; }
        }
    }
}
