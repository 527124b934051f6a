/*
 * Gathers everything the monitoring-site map view needs when the object is built: the base map and
 * the site feature layers come from the map configuration XML at the given path, and the site
 * records come through the DAL. Nothing is loaded lazily, so each new instance reads the
 * configuration and queries the data again, and callers read the public lists afterwards.
 */
using System.Collections.Generic;
using GrassPlantInfo.DAL.GIS;
using GrassPlantInfo.Contract.DTO.GIS.Query;
using GrassPlantInfo.Contract.DTO.GIS;
using ZY.WebGIS.ArcGISServer;

namespace GrassPlantInfo.Service.GIS
{
    //*************************************
    //***********监 测 样 地***************
    //*************************************
    /// <summary>
    /// 监测样地业务类
    /// </summary>
    public class MonitorSiteService
    {
        private string _XmlLocation;

        /// <summary>
        /// 地图基础图层对象
        /// </summary>
        public BaseMapSvs BaseMap { get; set; }
        /// <summary>
        /// 监测样地图层对象列表
        /// </summary>
        public List<FeatureLayerSvs> MonitorSiteLayerList { get; set; }
        /// <summary>
        /// 监测样地数据对象列表
        /// </summary>
        public List<MonitorSiteNumberDto> MonitorSiteNumberList { get; set; }
        /// <summary>
        /// 监测样地图层数据访问对象
        /// </summary>
        private readonly MonitorSiteNumberDAL dal = new MonitorSiteNumberDAL();
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="xmlloc">地图配置文件路径</param>
        public MonitorSiteService(string xmlloc)
        {
            _XmlLocation = xmlloc;
            BaseMap = new BaseMapDAL(xmlloc).GetBaseMap();
            // The XPath must match the element names in the configuration file exactly, including
            // MoniterSiteLayers; each matching Layer node becomes one feature layer.
            MonitorSiteLayerList = new MonitorSiteDAL(xmlloc).GetMonitorSiteLayerList("//LayerSvses/MoniterSiteLayers/Layer");
            // A new MonitorSiteRequest with no fields set is passed, so the request's default
            // values alone decide which records the DAL returns.
            MonitorSiteNumberList = dal.GetList(new MonitorSiteRequest());
        }
    }
}
