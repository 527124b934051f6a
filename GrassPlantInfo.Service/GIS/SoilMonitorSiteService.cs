using System.Collections.Generic;
using ZY.WebGIS.ArcGISServer;
using GrassPlantInfo.DAL.GIS;
using GrassPlantInfo.Contract.DTO.GIS;
using GrassPlantInfo.Contract.DTO.GIS.Query;


namespace GrassPlantInfo.Service.GIS
{
    /// <summary>
    /// 土壤监测模块业务类
    /// </summary>
    public class SoilMonitorSiteService:ModuleBase
    {
        /// <summary>
        /// 土壤监测样地列表
        /// </summary>
        public List<SoilTypeDto> SoilMonitorSiteList { get; set; }
        /// <summary>
        /// 土壤类型数据访问对象
        /// </summary>
        private readonly SoilTypeDAL dal = new SoilTypeDAL();
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="xmlloc">配置文件路径</param>
        /// <param name="xmlModuelTag">配置文件里定义的模块标签名称</param>
        public SoilMonitorSiteService(string xmlloc, string xmlModuelTag)
            : base(xmlloc, xmlModuelTag)
        {
        }
    }
}
