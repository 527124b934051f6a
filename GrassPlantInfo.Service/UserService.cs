/*
 * Static user operations that all share one UserDAL instance. Login looks up a user by name and
 * password and maps the entity to a DTO, or returns null. Updates first reload the stored record,
 * then overwrite only selected fields, so other stored values are kept. Add and Delete stamp times
 * and the delete flag on the DTO before handing it to the DAL.
 */
using GrassPlantInfo.Contract.DTO.Admin;
using GrassPlantInfo.Contract.DTO.Admin.Query;
using GrassPlantInfo.Contract.DTO.Response;
using GrassPlantInfo.DAL.Admin;
using GrassPlantInfo.Entity;
using System;
using System.Collections.Generic;

namespace GrassPlantInfo.Service
{
    /// <summary>
    /// 用户
    /// </summary>
    public static class UserService
    {
        #region 字段
        /// <summary>
        /// Created once when the class is first used and reused by every method below.
        /// </summary>
        static readonly UserDAL dal = new UserDAL();
        #endregion

        #region User
        /// <summary>
        /// 验证用户名和密码，返回登录用户信息
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="pwd"></param>
        /// <returns></returns>
        public static UserInfoDto GetUserInfo(string userName, string pwd)
        {
            T_UserInfo model = dal.GetSingle(userName, pwd);
            // A null from the DAL means no user matched this name and password pair.
            if (model != null)
            {
                UserInfoDto userInfo = new UserInfoDto()
                {
                    LoginName=model.LoginName,
                    Status=model.Status,
                    UserID=model.UserID,
                    UserName=model.UserName
                };
                // The role list is left empty rather than loaded, so callers get a non-null list
                // with no entries.
                userInfo.RolesList = new List<RolesDto>();

                return userInfo;
            }
            return null;
        }

        public static PageListResponseBase<UserInfoDto> GetList(UserRequest query)
        {
            return dal.GetListByPage(query);
        }

        public static UserInfoDto GetSingle(int UserID)
        {
            return dal.GetSingle(UserID);
        }

        public static UserInfoDto GetSingle(string Name)
        {
            return dal.GetSingle(Name);
        }

        public static bool UpdatePassword(UserInfoDto dto)
        {
            var model = dal.GetSingle(dto.UserID);
            // Only the password, operator and update time change; every other field keeps the
            // value just loaded.
            model.Password = dto.Password;
            model.Operator = dto.Operator;
            model.UpdateTime = DateTime.Now;

            return dal.Update(model);
        }

        public static bool Update(UserInfoDto dto)
        {
            var model = dal.GetSingle(dto.UserID);
            model.Operator = dto.Operator;
            model.UpdateTime = DateTime.Now;
            //不可以修改密码，使用修改密码接口
            model.Status = dto.Status;
            // RoleID and Status are the only user fields copied from the DTO here.
            model.RoleID = dto.RoleID;
            return dal.Update(model);
        }
        #endregion

        public static bool Add(UserInfoDto dto)
        {
            dto.UpdateTime = DateTime.Now;
            // Reusing UpdateTime makes both timestamps identical, which two separate DateTime.Now
            // calls might not give.
            dto.CreateTime = dto.UpdateTime;
            dto.IsDelete = false;
            return dal.Add(dto);
        }

        public static bool Delete(UserInfoDto dto)
        {
            dto.UpdateTime = DateTime.Now;
            // The DTO is marked deleted and timestamped here, then passed whole to dal.Delete.
            dto.IsDelete = true;
            return dal.Delete(dto);
        }

        public static bool SaveControlId(int UserId,string controlIdStr)
        {
            return dal.SaveControlId(UserId, controlIdStr);
        }
    }
}
