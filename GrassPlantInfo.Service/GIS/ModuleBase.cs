using System.Collections.Generic;
using ZY.WebGIS.ArcGISServer;
using GrassPlantInfo.DAL.GIS;

namespace GrassPlantInfo.Service.GIS
{
    /// <summary>
    /// 各模块公共基础类
    /// </summary>
    public class ModuleBase
    {
        /// <summary>
        /// 配置文件路径
        /// </summary>
        private string _XmlLocation;

        /// <summary>
        /// 取得和设置基础图层
        /// </summary>
        public BaseMapSvs BaseMap { get; set; }

        /// <summary>
        /// 取得和设置图层列表属性
        /// </summary>
        public List<MapService> LayerList { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="xmlloc">配置文件路径</param>
        /// <param name="xmlModuelTag">配置文件里定义的模块标签名称</param>
        public ModuleBase(string xmlloc, string xmlModuelTag)
        {
            // Shared setup for modules whose layers sit under one tag in the map configuration;
            // subclasses pass the tag name.
            _XmlLocation = xmlloc;
            BaseMap = new BaseMapDAL(xmlloc).GetBaseMap();
            LayerList = new LayerSvsContext(xmlloc).GetLayerList(xmlModuelTag);
        }
    }
}
