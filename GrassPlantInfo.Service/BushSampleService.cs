using GrassPlantInfo.Contract.DTO.Admin;
using GrassPlantInfo.Contract.DTO.Response;
using GrassPlantInfo.DAL.Admin;
using GrassPlantInfo.Model.DTO.Admin.Query;
using System.Collections.Generic;
namespace GrassPlantInfo.Service
{
    /// <summary>
    /// Static facade over the shrub sample data layer; every call passes straight through.
    /// </summary>
    public static class BushSampleService
    {
        /// <summary>
        /// 灌木数据
        /// </summary>
        private static readonly BushSampleDAL dal = new BushSampleDAL();
        /// <summary>
        /// 分页查询灌木数据
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public static PageListResponseBase<BushSampleDto> GetList(BushSampleRequest query)
        {
            return dal.GetList(query);
        }

        /// <summary>
        /// 根据一级ID编辑灌木数据
        /// </summary>
        /// <param name="Bush"></param>
        /// <returns></returns>
        public static List<BushSampleDto> GetListById(BushSampleDto Bush)
        {
            // Returns the records tied to the given dto, as a list, for editing.
            return dal.GetByID(Bush);
        }

        /// <summary>
        /// 灌木调查数据-添加
        /// </summary>
        /// <param name="bush"></param>
        /// <returns></returns>
        public static bool AddBushData(BushSampleDto bush)
        {
            // No timestamps or delete flag are set here, so the dto is saved exactly as the caller
            // built it.
            return dal.AddBushData(bush);
        }
        /// <summary>
        /// 灌木调查数据-编辑
        /// </summary>
        /// <param name="bush"></param>
        /// <returns></returns>
        public static bool EditBushData(BushSampleDto bush)
        {
            return dal.EditBushData(bush);
        }
        /// <summary>
        /// 灌木调查数据-删除
        /// </summary>
        /// <param name="bush"></param>
        /// <returns></returns>
        public static bool Del(BushSampleDto bush)
        {
            return dal.Del(bush);
        }
        /// <summary>
        /// 灌木详细信息
        /// </summary>
        /// <param name="bushSampleDto"></param>
        /// <returns></returns>
        public static BushSampleDto GetByID(BushSampleDto bushSampleDto)
        {
            // Looks up one record for the detail view; the lookup goes through a different DAL
            // method than GetListById.
            return dal.GetBushSample(bushSampleDto);
        } 
    }
}
