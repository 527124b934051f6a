/*
 * Static role service over one RolesDAL. Reads pass through: paged, all roles, by id, by name, or
 * by user. Update copies only three fields onto the stored role before saving, while Add and
 * Delete stamp the caller's DTO. Function binding is passed straight to the DAL.
 */
using System;
using System.Collections.Generic;
using GrassPlantInfo.Entity;
using GrassPlantInfo.DAL.Admin;
using GrassPlantInfo.Contract.DTO.Response;
using GrassPlantInfo.Contract.DTO.Admin;
using GrassPlantInfo.Model.DTO.Admin.Query;


namespace GrassPlantInfo.Service
{
    /// <summary>
    /// T_AdministratorRoles
    /// </summary>
    public static class RoleService
    {

        private static readonly RolesDAL dal = new RolesDAL();

        public static PageListResponseBase<RolesDto> GetList(RolesRequest query)
        {
            return dal.GetListByPage(query);
        }




        public static List<RolesDto> GetAll()
        {
            return dal.GetAll();
        }

        /// <summary>
        /// 根据ID查询
        /// </summary>
        public static RolesDto GetSingle(int RoleID)
        {
            return dal.GetSingle(RoleID);
        }

        /// <summary>
        /// Overload on the role name; the int overload above looks up by RoleID.
        /// </summary>
        public static RolesDto GetSingle(string RoleName)
        {
            return dal.GetSingle(RoleName);
        }

        public static RolesDto GetSingleByUserID(int UserID)
        {
            return dal.GetSingleByUserID(UserID);
        }

        public static bool Update(RolesDto dto)
        {
            // Update reloads the stored role and copies only Operator, bak and a new UpdateTime,
            // so other fields in dto are ignored. If GetSingle returns null, the next line throws
            // a NullReferenceException.
            RolesDto modle = dal.GetSingle(dto.RoleID);
            modle.Operator = dto.Operator;
            modle.UpdateTime = DateTime.Now;
            modle.bak = dto.bak;

            return dal.Update(modle);
        }


        public static bool Add(RolesDto dto)
        {
            // DateTime.Now is read once and copied to CreateTime, so both timestamps are equal.
            dto.UpdateTime = DateTime.Now;
            dto.CreateTime = dto.UpdateTime;
            dto.IsDelete = false;

            return dal.Add(dto);
        }

        public static bool Delete(RolesDto dto)
        {

            dto.UpdateTime = DateTime.Now;
            // Delete sets IsDelete true and refreshes UpdateTime on the caller's DTO before the
            // DAL call.
            dto.IsDelete = true;

            return dal.Delete(dto);
        }

        public static bool BindFunction(RolesDto dto)
        {
            return dal.BindFunction(dto);
        }
    }
}
