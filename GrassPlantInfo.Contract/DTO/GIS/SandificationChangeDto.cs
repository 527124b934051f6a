/*
 * Holds the sandified area for one year interval and change trend, with each value behind a plain
 * property over its own private field.
 */
namespace GrassPlantInfo.Contract.DTO.GIS
{
    /// <summary>
    /// 沙化变化统计
    /// </summary>
    public class SandificationChangeDto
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
        /// <summary>
        /// YearInterval and ChangeTrend are strings, the same types as the
        /// SandificationChangeRequest filters of the same names.
        /// </summary>
        private string _YearInterval;

        /// <summary>
        /// 设置/获取 年份间隔
        /// </summary>
        public string YearInterval
        {
            get { return _YearInterval; }
            set { _YearInterval = value; }
        }
        private string _ChangeTrend;

        /// <summary>
        /// 设置/获取 沙化变化趋势
        /// </summary>
        public string ChangeTrend
        {
            get { return _ChangeTrend; }
            set { _ChangeTrend = value; }
        }
        /// <summary>
        /// Nullable, so a missing area stays null.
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
    }
}
