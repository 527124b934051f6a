/*
 * Loads the rodent and pest map view in its constructor: the base map plus a layer list read from
 * the configuration XML at the given path. No statistics are queried, so this view holds only map
 * layers.
 */
using System.Collections.Generic;
using GrassPlantInfo.DAL.GIS;
using ZY.WebGIS.ArcGISServer;

namespace GrassPlantInfo.Service.GIS
{
    /// <summary>
    /// 鼠虫害模块业务类
    /// </summary>
    public class RatsVerminService
    {

        private string _XmlLocation;

        /// <summary>
        /// 取得和设置地理图层对象
        /// </summary>
        public BaseMapSvs BaseMap { get; set; }
        /// <summary>
        /// 取得和设置地图图层列表
        /// </summary>
        public List<MapService> RatsVerminLayerList { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="xmlloc">配置文件路径</param>
        public RatsVerminService(string xmlloc)
        {
            _XmlLocation = xmlloc;
            BaseMap = new BaseMapDAL(xmlloc).GetBaseMap();
            // Reuses the rangeland-type layer reader; only the XPath pointing at the RatsVermin
            // node differs.
            RatsVerminLayerList = new RangeLandTypeMapDAL(xmlloc).GetRangeLandTypeLayerList("//LayerSvses/RatsVermin/Layers/Layer");
        }
    }
}
