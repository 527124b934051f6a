using ZY.WebGIS.ArcGISServer;
using GrassPlantInfo.DAL.GIS;

namespace GrassPlantInfo.Service.GIS
{
    /// <summary>
    /// 公共模块业务类
    /// </summary>
    public static class GenericService
    {
        /// <summary>
        /// 取得基础地图对象
        /// </summary>
        /// <param name="xmlloc">配置文件路径</param>
        /// <returns>基础地图图层类型对象</returns>
        public static BaseMapSvs GetBaseMapObj(string xmlloc)
        {
            // Builds a new BaseMapDAL on every call, so the configuration is read each time with
            // no caching.
            return new BaseMapDAL(xmlloc).GetBaseMap();
        }
    }
}
