/*
 * Holds an area figure for one treatment type in a county, city and year, with each value behind a
 * plain property over its own private field.
 */
namespace GrassPlantInfo.Contract.DTO.GIS
{
    /// <summary>
    /// 工程治理面积统计
    /// </summary>
    public class ProjectAreaDto
    {
        /// <summary>
        /// 设置/获取 ID
        /// </summary>
        private int _Id;
        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        /// <summary>
        /// Text, the same type as ProjectAreaRequest.Type.
        /// </summary>
        private string _Type;

        /// <summary>
        /// 治理类型
        /// </summary>
        public string Type
        {
            get { return _Type; }
            set { _Type = value; }
        }
        /// <summary>
        /// A single-precision float, so it keeps about seven significant digits; unlike the
        /// nullable decimals in the sandification types, a missing area reads 0.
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
        private string _County;

        /// <summary>
        /// 县域名称
        /// </summary>
        public string County
        {
            get { return _County; }
            set { _County = value; }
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
