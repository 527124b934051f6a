namespace GrassPlantInfo.Contract.DTO.GIS.Query
{
    /// <summary>
    /// IsRangeLand is a string here, while the result carriers use an int or a string for the same
    /// flag.
    /// </summary>
    public class SandificationAreaRequest
    {
        /// <summary>
        /// 年份
        /// </summary>
        public string Year { get; set; }
        /// <summary>
        /// 是否为天然草地
        /// </summary>
        public string IsRangeLand { get; set; }
    }
}
