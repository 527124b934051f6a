namespace GrassPlantInfo.Contract.DTO.GIS.Query
{
    /// <summary>
    /// Filter for project area statistics. All three values are free text, and a null means the
    /// caller set no value.
    /// </summary>
    public class ProjectAreaRequest
    {
        /// <summary>
        /// 年份
        /// </summary>
        public string Year { get; set; }
        /// <summary>
        /// 治理类型
        /// </summary>
        public string Type { get; set; }
        /// <summary>
        /// 区域名称
        /// </summary>
        public string AdminArea { get; set; }
    }
}
