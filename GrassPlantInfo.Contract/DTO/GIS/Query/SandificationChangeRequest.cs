namespace GrassPlantInfo.Contract.DTO.GIS.Query
{
    /// <summary>
    /// Filter for sand change records. YearInterval is compared as text against the stored interval
    /// string.
    /// </summary>
    public class SandificationChangeRequest
    {
        /// <summary>
        /// 年份间隔
        /// </summary>
        public string YearInterval { get; set; }
        /// <summary>
        /// 沙化变化趋势
        /// </summary>
        public string ChangeTrend { get; set; }
    }
}
