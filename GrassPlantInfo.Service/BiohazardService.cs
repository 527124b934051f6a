/*
 * Passes biohazard records between callers and one BiohazardDAL, adding lifecycle stamps on the
 * way in. Reads go straight through: the paged query, the name lookup, the key lookup and the full
 * list. Add, Update and Del first set IsDelete and the time fields on the dto, then return the
 * DAL's bool result. Times here are strings from DateTime.Now.ToString(), so their text follows
 * the current culture.
 */
using GrassPlantInfo.Contract.DTO.Admin;
using GrassPlantInfo.Contract.DTO.Admin.Query;
using GrassPlantInfo.Contract.DTO.Response;
using GrassPlantInfo.DAL.Admin;
using System.Collections.Generic;

namespace GrassPlantInfo.Service
{
    public static class BiohazardService
    {
        /// <summary>
        /// One DAL instance is built when the class is first used and serves every call; the class
        /// holds no other state.
        /// </summary>
        private static readonly BiohazardDAL dal = new BiohazardDAL();

        /// <summary>
        /// 获取按条件查询的生物危害列表接口
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public static PageListResponseBase<BiohazardDto> GetList(BiohazardRequest query)
        {
            return dal.GetList(query);
        }
        /// <summary>
        /// 获取根据名称查询的生物危害列表接口
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public static List<BiohazardDto> GetListByName(BiohazardDto query)
        {
            return dal.GetListByName(query);
        }
        /// <summary>
        /// 根据 主键 查询，获取生物危害信息
        /// </summary>
        /// <returns></returns>
        public static BiohazardDto GetByID(BiohazardDto query)
        {
            return dal.GetByID(query);
        }

        /// <summary>
        /// 获取生物危害列表
        /// </summary>
        /// <returns></returns>
        public static List<BiohazardDto> GetAll()
        {
            return dal.GetAll();
        }
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public static bool Add(BiohazardDto dto)
        {
            // CreateTime and UpdateTime get the same string, so a new record starts with both
            // times equal.
            dto.CreateTime = System.DateTime.Now.ToString();
            dto.IsDelete = false;
            dto.UpdateTime = dto.CreateTime;
            return dal.Add(dto);
        }
        /// <summary>
        /// 编辑
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public static bool Update(BiohazardDto dto)
        {
            // Every edit sets IsDelete back to false on the dto, whatever the caller sent.
            dto.IsDelete = false;
            dto.UpdateTime = System.DateTime.Now.ToString();
            return dal.Update(dto);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public static bool Del(BiohazardDto dto)
        {
            // Del changes no row itself: it flags the dto as deleted and stamps UpdateTime, and
            // the DAL decides what to write.
            dto.IsDelete = true;
            dto.UpdateTime = System.DateTime.Now.ToString();
            return dal.Del(dto);
        }
    }
}
