/*
 * Static pass-through layer over one ModelDataDAL for sample-plot model data. Every method
 * forwards its argument and returns the DAL's result unchanged. Unlike the plant and soil
 * services, the write methods here set no timestamps or delete flags, so the caller or the DAL
 * must fill those fields.
 */
using System.Collections.Generic;
using GrassPlantInfo.Contract.DTO.Response;
using GrassPlantInfo.Contract.DTO.Admin.Query;
using GrassPlantInfo.Contract.DTO.Admin;
using GrassPlantInfo.DAL.Admin;
using GrassPlantInfo.Contract.DTO.GIS;
using GrassPlantInfo.Entity;
using GrassPlantInfo.Contract.DTO.GIS.Query;
using GrassPlantInfo.Model.DTO.Admin.Query;

namespace GrassPlantInfo.Service
{
    public static class ModelDataService
    {
        /// <summary>
        /// One static DAL instance is shared by all callers for the life of the process.
        /// </summary>
        private static readonly ModelDataDAL dal = new ModelDataDAL();

        /// <summary>
        /// 分页查询
        /// </summary>
        public static PageListResponseBase<ModelDataDto> GetList(ModelDataRequest query)
        {
            return dal.GetList(query);
        }

        /// <summary>
        /// 根据ID查询
        /// </summary>
        public static T_SamplePlot GetSingle(string Id)
        {
            // Sample plots are looked up by a string Id, while the other lookups here take a DTO
            // or an entity.
            return dal.GetSingle(Id);
        }

        /// <summary>
        /// 根据草原类型id查询查询
        /// </summary>
        public static ModelDataDto GetByID(ModelDataDto modelDataDto)
        {
            // The whole DTO is passed, so whichever fields GetModelDataByID reads decide the
            // match.
            return dal.GetModelDataByID(modelDataDto);
        }
        /// <summary>
        /// 获取样地名列表
        /// </summary>
        public static List<T_SamplePlot> GetSamplePlotList()
        {
            return dal.GetSamplePlotList();
        }

        /// <summary>
        /// 查看模型图
        /// </summary>
        public static List<T_ModelData> GetListById(T_ModelData data)
        {
            return dal.GetModelData(data);
        }

        /// <summary>
        /// 增加
        /// </summary>
        public static bool AddModelData(T_ModelData data)
        {
            // The entity reaches the DAL untouched; CreateTime, IsDelete and similar fields are
            // not set here.
            return dal.AddModelData(data);
        }
        /// <summary>
        /// 修改
        /// </summary>
        public static bool EditModelData(T_ModelData data)
        {
            return dal.EditModelData(data);
        }

        /// <summary>
        /// 删除Model
        /// </summary>
        public static bool Del(ModelDataDto dto)
        {
            // Deletion is fully up to the DAL; no delete flag is set on the DTO beforehand.
            return dal.Del(dto);
        }

    }
}
