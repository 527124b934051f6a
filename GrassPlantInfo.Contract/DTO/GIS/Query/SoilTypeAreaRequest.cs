/*
 * Holds one Year filter as text, while SoilTypeDto stores Year as int.
 */
namespace GrassPlantInfo.Contract.DTO.GIS.Query
{
    public class SoilTypeAreaRequest
    {
        /// <summary>
        /// 年份
        /// </summary>
        public string Year { get; set; }
    }
}
