/*
 * Holds one Year filter as text, while MonitorSiteNumberDto stores Year as int.
 */
namespace GrassPlantInfo.Contract.DTO.GIS.Query
{
    public class MonitorSiteRequest
    {
        /// <summary>
        /// 监测年份
        /// </summary>
        public string Year { get; set; }
    }
}
