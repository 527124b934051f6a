/*
 * Passes soil subgroup records between callers and SoilSubGroupDAL, stamping lifecycle fields on
 * each write. Reads go straight through: the paged query, the name lookup and the key lookup. Add,
 * Update and Del set IsDelete and DateTime stamps on the dto before calling the DAL, and return
 * its bool.
 */
using GrassPlantInfo.Contract.DTO.Admin;
using GrassPlantInfo.Contract.DTO.Admin.Query;
using GrassPlantInfo.Contract.DTO.Response;
using GrassPlantInfo.DAL;
using GrassPlantInfo.DAL.Admin;
using System.Collections.Generic;

namespace GrassPlantInfo.Service
{
    public static class SoilSubGroupService
    {
        /// <summary>
        /// Each DAL field is built once, when the class is first used, and shared by all callers.
        /// </summary>
        private static readonly SoilSubGroupDAL dal = new SoilSubGroupDAL();

        private static readonly ImgDAL imgdal = new ImgDAL();

        private static readonly SoilOrderDAL orderdal = new SoilOrderDAL();

        private static readonly SoilGroupDAL groupdal = new SoilGroupDAL();
        /// <summary>
        /// 获取按条件查询的土壤亚类列表接口
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public static PageListResponseBase<SoilSubGroupDto> GetList(SoilSubGroupRequest query)
        {
            return dal.GetList(query);
        }
        /// <summary>
        /// 获取根据名称查询的土壤亚类列表接口
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public static List<SoilSubGroupDto> GetListByName(SoilSubGroupDto query)
        {
            return dal.GetListByName(query);
        }
        /// <summary>
        /// 根据 主键 查询，获取土壤亚类信息
        /// </summary>
        /// <returns></returns>
        public static SoilSubGroupDto GetByID(SoilSubGroupDto query)
        {
            return dal.GetByID(query);
        }
      
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public static bool Add(SoilSubGroupDto dto)
        {
            // CreateTime and UpdateTime share one DateTime value, so a new subgroup starts with
            // both equal.
            dto.CreateTime = System.DateTime.Now;
            dto.IsDelete = false;
            dto.UpdateTime = dto.CreateTime; 
            return dal.Add(dto);
        }
        /// <summary>
        /// 编辑
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public static bool Update(SoilSubGroupDto dto)
        {
            // Each edit resets IsDelete to false on the dto before the DAL sees it.
            dto.IsDelete = false;
            dto.UpdateTime = System.DateTime.Now;
            return dal.Update(dto);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public static bool Del(SoilSubGroupDto dto)
        {
            // No row is removed here: Del sets the deleted flag and a fresh UpdateTime on the dto,
            // and the DAL decides what to write.
            dto.IsDelete = true;
            dto.UpdateTime = System.DateTime.Now;
            return dal.Del(dto);
        }
    }
}
