/*
 * Static service for soil orders over one shared DAL. Reads are paged, by name, by id, or all, and
 * they pass straight through. Add, Update and Del set CreateTime, UpdateTime and IsDelete on the
 * caller's DTO before handing it to the DAL, and the caller sees those changes after the call.
 */
using System;
using System.Collections.Generic;
using GrassPlantInfo.Contract.DTO.Response;
using GrassPlantInfo.Contract.DTO.Admin.Query;
using GrassPlantInfo.Contract.DTO.Admin;
using GrassPlantInfo.DAL.Admin;

namespace GrassPlantInfo.Service
{
    public static class SoilOrderService
    {
        private static readonly SoilOrderDAL dal = new SoilOrderDAL();

        /// <summary>
        /// 分页查询
        /// </summary>
        public static PageListResponseBase<SoilOrderDto> GetList(SoilOrderRequest query)
        {
            return dal.GetList(query);
        }

        /// <summary>
        /// 根据名称查询
        /// </summary>
        public static List<SoilOrderDto>
            GetListByName(SoilOrderDto query)
        {
            return dal.GetListByName(query);
        }

        /// <summary>
        /// 根据ID查询
        /// </summary>
        public static SoilOrderDto
            GetByID(SoilOrderDto query)
        {
            return dal.GetByID(query);
        }


        public static List<SoilOrderDto> GetAll()
        {
            return dal.GetAll();
        }
        
        /// <summary>
        /// 增加Model
        /// </summary>
        public static bool Add(SoilOrderDto dto)
        {           
            // One DateTime.Now read is used for both timestamps, so CreateTime equals UpdateTime
            // for a new record.
            dto.CreateTime = DateTime.Now;
            dto.IsDelete = false;
            dto.UpdateTime = dto.CreateTime;
            return dal.Add(dto);
        }

        /// <summary>
        /// 修改Model
        /// </summary>
        public static bool Update(SoilOrderDto dto)
        {
            // IsDelete is forced to false on update whatever the caller sent, and UpdateTime gets
            // the current time.
            dto.IsDelete = false;
            dto.UpdateTime = DateTime.Now;
            return dal.Update(dto);
        }

        /// <summary>
        /// 删除Model
        /// </summary>
        public static bool Del(SoilOrderDto dto)
        {
            // The DTO is marked deleted with a fresh UpdateTime, and the DAL receives that flagged
            // record.
            dto.IsDelete = true;
            dto.UpdateTime = DateTime.Now;
            return dal.Del(dto);
        }

    }
}
