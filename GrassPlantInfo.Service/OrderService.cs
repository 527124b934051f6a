/*
 * Passes order records between callers and one OrderDAL, stamping lifecycle fields on each write.
 * Reads go straight through. Add, Update and Del set IsDelete and DateTime stamps on the dto
 * before calling the DAL, and return its bool.
 */
using GrassPlantInfo.Contract.DTO.Admin;
using GrassPlantInfo.Contract.DTO.Admin.Query;
using GrassPlantInfo.Contract.DTO.Response;
using GrassPlantInfo.DAL.Admin;
using System.Collections.Generic;

namespace GrassPlantInfo.Service
{
    public static class OrderService
    {
        /// <summary>
        /// Created once on first use of the class and shared by every call.
        /// </summary>
        private static readonly OrderDAL dal = new OrderDAL();

        /// <summary>
        /// 获取按条件查询的目的列表接口
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public static PageListResponseBase<OrderDto> GetList(OrderRequest query)
        {
            return dal.GetList(query);
        }
        /// <summary>
        /// 获取根据名称查询的目的列表接口
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public static List<OrderDto> GetListByName(OrderDto query)
        {
            return dal.GetListByName(query);
        }
        /// <summary>
        /// 根据 主键 查询，获取项目信息
        /// </summary>
        /// <returns></returns>
        public static OrderDto GetByID(OrderDto query)
        {
            return dal.GetByID(query);
        }

        /// <summary>
        /// 获取列表
        /// </summary>
        /// <returns></returns>
        public static List<OrderDto> GetAll()
        {
            return dal.GetAll();
        }
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public static bool Add(OrderDto dto)
        {
            // CreateTime and UpdateTime share one DateTime value, so a new order starts with both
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
        public static bool Update(OrderDto dto)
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
        public static bool Del(OrderDto dto)
        {
            // No row is removed here: Del sets the deleted flag and a fresh UpdateTime on the dto,
            // and the DAL decides what to write.
            dto.IsDelete = true;
            dto.UpdateTime = System.DateTime.Now;
            return dal.Del(dto);
        }
    }
}
