namespace GrassPlantInfo.Contract.DTO.GIS
{
    /// <summary>
    /// 土壤类型统计
    /// </summary>
    public class SoilTypeDto
    {
        /// <summary>
        /// Area and share of one soil type for one year.
        /// </summary>
        private int _Id;

        /// <summary>
        /// 设置/获取 ID
        /// </summary>
        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        private string _SoilType;

        /// <summary>
        /// 设置/获取 土壤类型
        /// </summary>
        public string SoilType
        {
            get { return _SoilType; }
            set { _SoilType = value; }
        }
        /// <summary>
        /// A float, like RangeLandTypeDto, so it has the same precision limit.
        /// </summary>
        private float _Area;

        /// <summary>
        /// 设置/获取 面积
        /// </summary>
        public float Area
        {
            get { return _Area; }
            set { _Area = value; }
        }
        private float _Ratio;

        /// <summary>
        /// 设置/获取 比例
        /// </summary>
        public float Ratio
        {
            get { return _Ratio; }
            set { _Ratio = value; }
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
    }
}
