/*
 * Static service for plant genera over one shared DAL. Reads pass through, including a lookup of
 * every genus under a family given in the request. Add, Update and Del set the audit and delete
 * fields on the caller's DTO before the DAL call, so those changes remain visible to the caller.
 */
using System;
using System.Collections.Generic;
using GrassPlantInfo.Contract.DTO.Response;
using GrassPlantInfo.Contract.DTO.Admin.Query;
using GrassPlantInfo.Contract.DTO.Admin;
using GrassPlantInfo.DAL.Admin;

namespace GrassPlantInfo.Service
{
    public static class PlantGeneraService
    {
        /// <summary>
        /// One static DAL serves every call; PlantService also creates its own PlantGeneraDAL for
        /// name lookups.
        /// </summary>
        private static readonly PlantGeneraDAL dal = new PlantGeneraDAL();
        /// <summary>
        /// 分页查询
        /// </summary>
        public static PageListResponseBase<PlantGeneraDto> GetList(PlantGeneraRequest query)
        {
            return dal.GetList(query);
        }

        /// <summary>
        /// 根据名称查询
        /// </summary>
        public static List<PlantGeneraDto>
            GetListByName(PlantGeneraDto query)
        {
            return dal.GetListByName(query);
        }

        /// <summary>
        /// 根据ID查询
        /// </summary>
        public static PlantGeneraDto
            GetByID(PlantGeneraDto query)
        {
            // Returns whatever the DAL returns, including null when no genus matches;
            // PlantService.GetByID depends on that null to skip the family lookup.
            return dal.GetByID(query);
        }

        /// <summary>
        /// 根据科名查询
        /// </summary>
        public static List<PlantGeneraDto>
            GetAllByFaminlyID(PlantGeneraRequest query)
        {
            // Passes the request straight to the DAL.
            return dal.GetAllByFaminlyID(query);
        }
        
        /// <summary>
        /// 增加Model
        /// </summary>
        public static bool Add(PlantGeneraDto dto)
        {
            // CreateTime and UpdateTime come from one DateTime.Now read, so they match exactly.
            dto.CreateTime = DateTime.Now;
            dto.IsDelete = false;
            dto.UpdateTime = dto.CreateTime;
            return dal.Add(dto);
        }

        /// <summary>
        /// 修改Model
        /// </summary>
        public static bool Update(PlantGeneraDto dto)
        {
            // UpdateTime is refreshed on each update, and IsDelete is sent as false.
            dto.IsDelete = false;
            dto.UpdateTime = DateTime.Now;
            return dal.Update(dto);
        }

        /// <summary>
        /// 删除Model
        /// </summary>
        public static bool Del(PlantGeneraDto dto)
        {
            // The record is flagged as deleted with a new UpdateTime before the DAL call.
            dto.IsDelete = true;
            dto.UpdateTime = DateTime.Now;
            return dal.Del(dto);
        }

    }
}
