/*
 * Static service for plant families over one shared DAL. Reads pass straight through. Add, Update
 * and Del first set the audit and delete fields on the caller's DTO and then hand it to the DAL,
 * so the caller sees those changes after the call.
 */
using System;
using System.Collections.Generic;
using GrassPlantInfo.Contract.DTO.Response;
using GrassPlantInfo.Contract.DTO.Admin.Query;
using GrassPlantInfo.Contract.DTO.Admin;
using GrassPlantInfo.DAL.Admin;

namespace GrassPlantInfo.Service
{
    public static class PlantFamilyService
    {
        private static readonly PlantFamilyDAL dal = new PlantFamilyDAL();
        
        /// <summary>
        /// 分页查询
        /// </summary>
        public static PageListResponseBase<PlantFamilyDto> GetList(PlantFamilyRequest query)
        {
            return dal.GetList(query);
        }

        /// <summary>
        /// 根据名称查询
        /// </summary>
        public static List<PlantFamilyDto>
            GetListByName(PlantFamilyDto query)
        {
            return dal.GetListByName(query);
        }

        /// <summary>
        /// 根据ID查询
        /// </summary>
        public static PlantFamilyDto
            GetByID(PlantFamilyDto query)
        {
            return dal.GetByID(query);
        }

     
        public static List<PlantFamilyDto> GetAll()
        {
            return dal.GetAll();
        }
      
        /// <summary>
        /// 增加Model
        /// </summary>
        public static bool Add(PlantFamilyDto dto)
        {            
            // DateTime.Now is read once, and UpdateTime copies it, so a new row's two timestamps
            // are equal.
            dto.CreateTime =DateTime.Now;
            dto.IsDelete = false;
            dto.UpdateTime = dto.CreateTime;
            return dal.Add(dto);
        }

        /// <summary>
        /// 修改Model
        /// </summary>
        public static bool Update(PlantFamilyDto dto)
        {
            // IsDelete is forced to false whatever the caller set, and UpdateTime is set to the
            // current time.
            dto.IsDelete = false;
            dto.UpdateTime = DateTime.Now;
            return dal.Update(dto);
        }

        /// <summary>
        /// 删除Model
        /// </summary>
        public static bool Del(PlantFamilyDto dto)
        {
            // Delete marks the DTO (IsDelete true plus a fresh UpdateTime) before the DAL call, so
            // the DAL receives a flagged record rather than only an id.
            dto.IsDelete = true;
            dto.UpdateTime = DateTime.Now;
            return dal.Del(dto);
        }

    }
}
