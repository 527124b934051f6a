/*
 * Passes soil group records between callers and one SoilGroupDAL, stamping lifecycle fields on
 * each write. Reads go straight through, including a list filtered by a whole request object. Add,
 * Update and Del set IsDelete and DateTime stamps on the dto before calling the DAL, and return
 * its bool.
 */
using GrassPlantInfo.Contract.DTO.Admin;
using GrassPlantInfo.Contract.DTO.Admin.Query;
using GrassPlantInfo.Contract.DTO.Response;
using GrassPlantInfo.DAL.Admin;
using System.Collections.Generic;

namespace GrassPlantInfo.Service
{
    public static class SoilGroupService
    {
        /// <summary>
        /// Created once on first use of the class and shared by every call.
        /// </summary>
        private static readonly SoilGroupDAL dal = new SoilGroupDAL();

        /// <summary>
        /// 获取按条件查询的土壤属列表接口
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public static PageListResponseBase<SoilGroupDto> GetList(SoilGroupRequest query)
        {
            return dal.GetList(query);
        }
        /// <summary>
        /// 获取根据名称查询的土壤属列表接口
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public static List<SoilGroupDto> GetListByName(SoilGroupDto query)
        {
            return dal.GetListByName(query);
        }
        /// <summary>
        /// 根据 主键 查询，获取土壤属信息
        /// </summary>
        /// <returns></returns>
        public static SoilGroupDto GetByID(SoilGroupDto query)
        {
            return dal.GetByID(query);
        }
        /// <summary>
        /// 获取同一调查点下的属列表
        /// </summary>
        /// <returns></returns>
        public static List<SoilGroupDto> GetAllByFaminlyID(SoilGroupRequest query)
        {
            // The whole request is handed to the DAL, so which of its fields filter the list is
            // decided there.
            return dal.GetAllByFaminlyID(query);
        }
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public static bool Add(SoilGroupDto dto)
        {
            // CreateTime and UpdateTime share one DateTime value, so a new group starts with both
            // equal.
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
        public static bool Update(SoilGroupDto dto)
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
        public static bool Del(SoilGroupDto dto)
        {
            // No row is removed here: Del sets the deleted flag and a fresh UpdateTime on the dto,
            // and the DAL decides what to write.
            dto.IsDelete = true;
            dto.UpdateTime = System.DateTime.Now;
            return dal.Del(dto);
        }
    }
}
