/*
 * Loads the rangeland-type map view in its constructor: the base map, the layer list and one
 * background layer are read from the configuration XML at the given path, and the area statistics
 * come through the DAL. The background layer is kept apart from the layer list so the caller can
 * place it separately.
 */
using System.Collections.Generic;
using GrassPlantInfo.DAL.GIS;
using GrassPlantInfo.Contract.DTO.GIS;
using GrassPlantInfo.Contract.DTO.GIS.Query;
using ZY.WebGIS.ArcGISServer;

namespace GrassPlantInfo.Service.GIS
{
    /// <summary>
    /// 草原类型
    /// </summary>
    public class RangeLandTypeService
    {
        private string _XmlLocation;
        /// <summary>
        /// 取得和设置地理图层对象
        /// </summary>
        public BaseMapSvs BaseMap { get; set; }
        /// <summary>
        /// 取得和设置背景
        /// </summary>
        public MapService BackgroundLayer { get; set; }
        /// <summary>
        /// 取得和设置地图图层列表
        /// </summary>
        public List<MapService> RangeLandLayerList { get; set; }
        /// <summary>
        /// 草原类型统计数据对象列表
        /// </summary>
        public List<RangeLandTypeDto> RangeLandQueryAreaList { get; set; }
        /// <summary>
        /// 草原类型数据访问对象
        /// </summary>
        private readonly RangeLandTypeAreaDAL dal = new RangeLandTypeAreaDAL();

        
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="xmlloc">配置文件路径</param>
        public RangeLandTypeService(string xmlloc)
        {
            _XmlLocation = xmlloc;
            BaseMap = new BaseMapDAL(xmlloc).GetBaseMap();
            RangeLandLayerList = new RangeLandTypeMapDAL(xmlloc).GetRangeLandTypeLayerList("//LayerSvses/RangeLandType/Layers/Layer");
            // XPath matches element names exactly, so the Layer query above never picks up the
            // Layerbg node; this second call is the only place the background layer is read.
            BackgroundLayer = new RangeLandTypeMapDAL(xmlloc).GetRangeLandTypeBackgroundLayer("//LayerSvses/RangeLandType/Layers/Layerbg");
            // A default RangeLandTypeRequest with no fields set is passed, so no filter is applied
            // here.
            RangeLandQueryAreaList = dal.GetList(new RangeLandTypeRequest());
        }
    }
}
