/*
 * Holds the totals of sandified area and ratio for one year and grassland flag, using nullable
 * decimals so that a missing total stays null rather than 0.
 */
namespace GrassPlantInfo.Contract.DTO.GIS
{
    /// <summary>
    /// 沙化面积合计
    /// </summary>
    public class SandAreaSummationDto
    {
        private decimal? _AreaSum;

        /// <summary>
        /// 设置/获取 面积合计
        /// </summary>
        public decimal? AreaSum
        {
            get { return _AreaSum; }
            set { _AreaSum = value; }
        }
        private decimal? _RatioSum;

        /// <summary>
        /// 设置/获取 比例合计
        /// </summary>
        public decimal? RatioSum
        {
            get { return _RatioSum; }
            set { _RatioSum = value; }
        }
        private int _Year;

        /// <summary>
        /// 设置/获取 年份
        /// </summary>
        public int Year
        {
            get { return _Year; }
            set { _Year = value; }
        }
        /// <summary>
        /// An int here, while SandificationAreaRequest.IsRangeLand is a string, so a filter and a
        /// result must be converted before they can be compared.
        /// </summary>
        private int _IsrangeLand;

        /// <summary>
        /// 设置/获取 是否草地
        /// </summary>
        public int IsrangeLand
        {
            get { return _IsrangeLand; }
            set { _IsrangeLand = value; }
        }
    }
}
