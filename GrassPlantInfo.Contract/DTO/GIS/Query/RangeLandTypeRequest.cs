namespace GrassPlantInfo.Contract.DTO.GIS.Query
{
    /// <summary>
    /// Filter for grassland type statistics by year and type, both held as text.
    /// </summary>
    public class RangeLandTypeRequest
    {
        /// <summary>
        /// 年份
        /// </summary>
        public string Year { get; set; }
        /// <summary>
        /// 地类型
        /// </summary>
        public string Type { get; set; }
    }
}
