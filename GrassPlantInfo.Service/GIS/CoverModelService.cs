using System.Collections.Generic;
using GrassPlantInfo.DAL.GIS;
using ZY.WebGIS.ArcGISServer;

namespace GrassPlantInfo.Service.GIS
{
    //*************************************
    //**********草 被 状 况*****************
    //*************************************
    /// <summary>
    /// 草被状况模块业务类
    /// </summary>
    public class CoverModelService
    {
        /// <summary>
        /// 地图配置文件路径
        /// </summary>
        private string _XmlLocation;

        /// <summary>
        /// 取得和设置地图基础地图图层对象
        /// </summary>
        public BaseMapSvs BaseMap { get; set; }

        /// <summary>
        /// 取得和设置地图图层列表
        /// </summary>
        public List<MapService> LayerList { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="xmlloc">地图配置文件路径</param>
        public CoverModelService(string xmlloc)
        {
            // The constructor loads everything at once, so each new instance reads the map
            // configuration again.
            _XmlLocation = xmlloc;
            BaseMap = new BaseMapDAL(xmlloc).GetBaseMap();
            // The cover layers use the rangeland type layer reader with the Cover path, so they
            // share the same layer format.
            LayerList = new RangeLandTypeMapDAL(xmlloc).GetRangeLandTypeLayerList("//LayerSvses/Cover/Layers/Layer");
        }
    }
}
