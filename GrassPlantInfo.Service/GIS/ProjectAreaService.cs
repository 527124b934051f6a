/*
 * Builds the project-area map view data in its constructor: the base map and three project layer
 * lists are read from the map configuration XML at the given path, and the project area records
 * come through the DAL. The three layer lists are read the same way and differ only in the XPath
 * that picks one kind of project node (reseeding, forage land, fencing) under RangeLandProjects.
 * Only one data list is loaded, and it is not split by project kind.
 */
using System.Collections.Generic;
using ZY.WebGIS.ArcGISServer;
using GrassPlantInfo.DAL.GIS;
using GrassPlantInfo.Contract.DTO.GIS.Query;
using GrassPlantInfo.Contract.DTO.GIS;

namespace GrassPlantInfo.Service.GIS
{
    //*************************************
    //*************项 目 区****************
    //*************************************
    /// <summary>
    /// 项目区模块业务类
    /// </summary>
    public class ProjectAreaService
    {
        private string _XmlLocation;

        /// <summary>
        /// 地图基础图层
        /// </summary>
        public BaseMapSvs BaseMap { get; set; }
        /// <summary>
        /// 草原改良补播项目图层对象列表
        /// </summary>
        public List<FeatureLayerSvs> ReseedingProjectLayerList { get; set; }
        /// <summary>
        /// 饲草料地项目区图层对象列表
        /// </summary>
        public List<FeatureLayerSvs> ForageProjectLayerList { get; set; }
        /// <summary>
        /// 围栏放牧项目区图层对象列表
        /// </summary>
        public List<FeatureLayerSvs> FenceProjectLayerList { get; set; }

        /// <summary>
        /// 草原改良补播项目区数据列表
        /// </summary>
        public List<ProjectAreaDto> ProjectAreaList  { get; set; }

        /// <summary>
        /// 草原改良补播项目区图层数据访问对象
        /// </summary>
        private readonly ProjectAreaDAL dal = new ProjectAreaDAL();
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="xmlloc">地图配置文件路径</param>
        public ProjectAreaService(string xmlloc)
        {
            _XmlLocation = xmlloc;
            BaseMap = new BaseMapDAL(xmlloc).GetBaseMap();
            // A new ProjectAreaMapDAL is built for each of the three reads; all three use the same
            // xmlloc, so they read the same file.
            ReseedingProjectLayerList = new ProjectAreaMapDAL(xmlloc).GetProjectAreaList("//LayerSvses/RangeLandProjects/GrassReseedingProjects/Reseeding");
            ForageProjectLayerList = new ProjectAreaMapDAL(xmlloc).GetProjectAreaList("//LayerSvses/RangeLandProjects/ForageGrassLandProjects/Forage");
            FenceProjectLayerList = new ProjectAreaMapDAL(xmlloc).GetProjectAreaList("//LayerSvses/RangeLandProjects/FenceGrazingProjects/Fence");
            // The default ProjectAreaRequest sets no filter fields here, so the DAL's handling of
            // defaults decides which rows are returned.
            ProjectAreaList = dal.GetList(new ProjectAreaRequest());
        }
    }
}
