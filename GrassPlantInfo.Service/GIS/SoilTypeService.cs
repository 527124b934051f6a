/*
 * Runs the ModuleBase constructor first, which loads the base map and the layer list for the given
 * module tag, and then loads the soil-type area statistics. Instance field initializers run before
 * the base constructor, so dal already exists when the body starts.
 */
using System.Collections.Generic;
using GrassPlantInfo.Contract.DTO.GIS.Query;
using GrassPlantInfo.Contract.DTO.GIS;
using GrassPlantInfo.DAL.GIS;
using ZY.WebGIS.ArcGISServer;


namespace GrassPlantInfo.Service.GIS
{
    /// <summary>
    /// 土壤类型模块业务类
    /// </summary>
    public class SoilTypeService:ModuleBase
    {
        /// <summary>
        /// 土壤类型面积统计列表
        /// </summary>
        public List<SoilTypeDto> SoilTypeAreaStatisList { get; set; }
        /// <summary>
        /// 土壤类型数据访问对象
        /// </summary>
        private readonly SoilTypeDAL dal = new SoilTypeDAL();
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="xmlloc">配置文件路径</param>
        /// <param name="xmlModuelTag">配置文件里定义的模块标签名称</param>
        public SoilTypeService(string xmlloc, string xmlModuelTag)
            : base(xmlloc, xmlModuelTag)
        {
            // By this point the base constructor has already set BaseMap and LayerList; a default
            // SoilTypeAreaRequest with no fields set is passed.
            SoilTypeAreaStatisList = dal.GetAreaList(new SoilTypeAreaRequest());
        }
    }
}
