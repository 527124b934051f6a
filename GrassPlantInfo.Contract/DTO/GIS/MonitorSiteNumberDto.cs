/*
 * Holds a count of monitoring sites for one county, with its city and year, as plain properties
 * over private fields. Unlike the Admin DTOs, it is not marked Serializable.
 */
namespace GrassPlantInfo.Contract.DTO.GIS
{
    /// <summary>
    /// 监测点数量统计
    /// </summary>
    public class MonitorSiteNumberDto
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
        private string _County;

        /// <summary>
        /// 县域名称
        /// </summary>
        public string County
        {
            get { return _County; }
            set { _County = value; }
        }
        private int _Number;

        /// <summary>
        /// 监测点数量
        /// </summary>
        public int Number
        {
            get { return _Number; }
            set { _Number = value; }
        }
        private string _City;

        /// <summary>
        /// 地级市名称
        /// </summary>
        public string City
        {
            get { return _City; }
            set { _City = value; }
        }
        /// <summary>
        /// An int, while MonitorSiteRequest passes the year as a string, so the two must be
        /// converted before they can be compared.
        /// </summary>
        private int _Year;

        /// <summary>
        /// 监测年份
        /// </summary>
        public int Year
        {
            get { return _Year; }
            set { _Year = value; }
        }
    }
}
