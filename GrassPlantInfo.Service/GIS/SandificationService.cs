/*
 * Builds the sandification view in its constructor: the base map, the per-year classification
 * layers and the transition maps are read from the configuration XML; four statistics lists come
 * through two static DALs; and four chart map services are created in code. MiniYear and MaxiYear
 * read the first and last entries of SandificationList, and GetSandiByYear searches it. These
 * members therefore depend on the order the configuration reader returns, and the constructor must
 * have filled the list before any of them is read.
 */
using System.Collections.Generic;
using GrassPlantInfo.DAL.GIS;
using ZY.WebGIS.ArcGISServer;
using GrassPlantInfo.Contract.DTO.GIS.Query;
using GrassPlantInfo.Contract.DTO.GIS;

namespace GrassPlantInfo.Service.GIS
{
    /// <summary>
    /// 沙化模块业务类
    /// </summary>
    public class SandificationService
    {
        /// <summary>
        /// Both DALs are static, so every instance shares one of each; they are created once, when
        /// the class is first used.
        /// </summary>
        private static readonly SandificationAreaDAL dalArea = new SandificationAreaDAL();
        private static readonly SandificationChangeDAL dalChange = new SandificationChangeDAL();

        private string _XmlLocation;

        /// <summary>
        /// 取得和设置基础图层
        /// </summary>
        public BaseMapSvs BaseMap { get; set; }
        /// <summary>
        /// 取得和设置沙化图层对象列表
        /// </summary>
        public List<SandClassification> SandificationList { get; set; }
        /// <summary>
        /// 取得和设置沙化转移图图层对象列表
        /// </summary>
        public List<MapService> SandTransitionList { get; set; }
        /// <summary>
        /// 取得和设置沙化面积等级类别每年统计对象列表
        /// </summary>
        public List<SandificationAreatStatisticsByYearDto> SandificationAreaStatisticsList { get; set; }
        /// <summary>
        /// 取得和设置沙化面积等级类别统计对象列表
        /// </summary>
        public List<SandificationAreaDto> SandificationAreaStatisticsByClassList { get; set; }
        /// <summary>
        /// 取得和设置沙化面积统计对象列表
        /// </summary>
        public List<SandAreaSummationDto> SandificationAreaSummationList { get; set; }
        /// <summary>
        /// 取得和设置沙化变化统计对象列表
        /// </summary>
        public List<SandificationChangeDto> SandificationChangeList { get; set; }
        /// <summary>
        /// 沙化情况柱状图图层对象列表
        /// </summary>
        public List<MapService> SandChartDistribution { get; set; }
        /// <summary>
        /// 沙化调查最小年份
        /// </summary>
        public int MiniYear
        {
            get
            {
                // An empty list gives 0 instead of an ArgumentOutOfRangeException from indexing
                // item 0.
                if (this.SandificationList.Count>0)
                {
                    return this.SandificationList[0].Year;
                }
                return 0;
            }
        }
        /// <summary>
        /// 沙化调查最大年份
        /// </summary>
        public int MaxiYear
        {
            get
            {
                if (this.SandificationList.Count > 0)
                {
                    // Returns the last entry's year, which is the largest only if the list runs in
                    // ascending year order. For entries 2000, 2005, 2010, 2015 in that order,
                    // MiniYear is 2000 and MaxiYear is 2015; in descending order the two values
                    // swap.
                    return this.SandificationList[this.SandificationList.Count-1].Year;
                }
                return 0;
            }
        }
        /// <summary>
        /// 取得某年份的数据
        /// </summary>
        /// <param name="year">年份</param>
        public SandClassification GetSandiByYear(int year)
        {
            // List.Find returns the first entry whose Year equals the argument, or the type's
            // default when no year matches, so callers must handle a missing year.
            return this.SandificationList.Find(s => s.Year == year);
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="xmlloc">配置文件路径</param>
        public SandificationService(string xmlloc)
        {
            _XmlLocation = xmlloc;
            BaseMap = new BaseMapDAL(xmlloc).GetBaseMap();
            SandificationList = new SandificationDAL(xmlloc).GetSandificationList("//LayerSvses/Sandification/SandClassification/Layers/Layer");
            // A second SandificationDAL is built on the same path; the transition maps come from a
            // deeper XPath ending at TransitionLayer nodes.
            SandTransitionList = new SandificationDAL(xmlloc).GetSandTransitionMapList("//LayerSvses/Sandification/SandTransition/Layers/Layer/TransitionLayer");
            // The same static dalArea serves three queries, each given its own new default
            // SandificationAreaRequest, so no filter state is shared between them.
            SandificationAreaStatisticsList = dalArea.GetSatisticsList(new SandificationAreaRequest());
            SandificationAreaStatisticsByClassList = dalArea.GetList(new SandificationAreaRequest());
            SandificationAreaSummationList = dalArea.GetSummationList(new SandificationAreaRequest());
            SandificationChangeList = dalChange.GetList(new SandificationChangeRequest());

            // These chart layers are fixed in code rather than read from the configuration file.
            // They are added newest first, so index 0 is the 2015 chart and index 3 is the 2000
            // chart.
            SandChartDistribution = new List<MapService>();
            SandChartDistribution.Add(new MapService("http://203.0.113.10:6080/arcgis/rest/services/survey/survey_chart_20151/MapServer")
            {
                LayerCnName = "比例分布图2015",
                LayerName = "nx_caodiao_soil_class_2015",
            });
            SandChartDistribution.Add(new MapService("http://203.0.113.10:6080/arcgis/rest/services/survey/survey_chart_2010/MapServer")
            {
                LayerCnName = "比例分布图2010",
                LayerName = "nx_caodiao_soil_class_2010",
            });
            SandChartDistribution.Add(new MapService("http://203.0.113.10:6080/arcgis/rest/services/survey/survey_chart_2005/MapServer")
            {
                LayerCnName = "比例分布图2005",
                LayerName = "nx_caodiao_soil_class_2005",
            });
            SandChartDistribution.Add(new MapService("http://203.0.113.10:6080/arcgis/rest/services/survey/survey_chart_2000/MapServer")
            {
                LayerCnName = "比例分布图2000",
                LayerName = "nx_caodiao_soil_class_2000",
            });
        }
    }
}
