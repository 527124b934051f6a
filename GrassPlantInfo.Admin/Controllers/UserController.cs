/*
 * Backs the admin screens for administrator accounts, roles, role-to-menu bindings and per-user
 * area permissions. Page actions return views, while the list, validate, create/edit/delete and
 * bind actions return JSON built from UserService, RoleService, FunctionService and
 * ControlAreaService. Mutating actions stamp the operator taken from the session user, which
 * UserLoginController.Login stores under Login_Times_Session and getUser reads. List actions take
 * paging from the rows and page request fields, and the create/edit/delete endpoints pick their
 * operation from the eo request field. Passwords are AES-encrypted here with the configured key
 * and IV before reaching the service, matching how login compares them.
 */
using GrassPlantInfo.Admin.Common;
using GrassPlantInfo.CommonTools;
using GrassPlantInfo.Contract.DTO.Admin;
using GrassPlantInfo.Contract.DTO.Admin.Query;
using GrassPlantInfo.Contract.Enum;
using GrassPlantInfo.Model.DTO.Admin;
using GrassPlantInfo.Model.DTO.Admin.Query;
using GrassPlantInfo.Service;
using GrassPlantInfo.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Web.Mvc;

namespace GrassPlantInfo.Admin.Controllers
{
    public class UserController : BaseController
    {


        /// <summary>
        /// Returns the logged-in user from the session. When the entry is missing it issues a
        /// redirect to the login page instead, so callers that dereference the result depend on a
        /// live session.
        /// </summary>
        private UserInfoDto getUser()
        {
            if (Session["Login_Times_Session"] == null)
            {
                Response.Redirect("/userlogin");
            }
            return Session["Login_Times_Session"] as UserInfoDto;
        }

        /// <summary>
        /// 查询管理员信息
        /// </summary>
        /// <returns></returns>
        [GrassPlantInfo.Admin.Filter.AccountFilter]
        public ActionResult UserIndex()
        {
            return View();
        }

        /// <summary>
        /// 查询管理员信息
        /// </summary>
        /// <returns></returns>
        public JsonResult UserList(GrassPlantInfo.Contract.DTO.Admin.Query.UserRequest query)
        {
            // rows and page are the paging fields posted by the grid; missing fields convert to 0.
            query.pageSize = Convert.ToInt32(Request["rows"]);
            query.pageIndex = Convert.ToInt32(Request["page"]);

            // Json without JsonRequestBehavior.AllowGet rejects GET requests, so this and the
            // other JSON actions that omit it must be called with POST.
            return Json(UserService.GetList(query));          

        }

        [GrassPlantInfo.Admin.Filter.AccountFilter]
        public ActionResult UserOpIndex(EnumOperation eo, int UserID=0)
        {
            UserInfoDto model = new UserInfoDto();
            // The view reads ViewBag.Type to choose between create and edit. Only Modify loads an
            // existing user; any other value shows an empty UserInfoDto.
            ViewBag.Type = eo;
            if (eo == EnumOperation.Modify)
            {
                model = UserService.GetSingle(UserID);
            }
            return View(model);
        }

        /// <summary>
        /// 设置管理员区域权限
        /// </summary>
        /// <returns></returns>
        [GrassPlantInfo.Admin.Filter.AccountFilter]
        public ActionResult UserSetIndex(int UserID)
        {
            UserInfoDto model = UserService.GetSingle(UserID);
            return View(model);
        }

        /// <summary>
        /// ValidateInput(false) lets the raw JSON posted in json pass ASP.NET request validation.
        /// </summary>
        [HttpPost]
        [ValidateInput(false)]
        public ActionResult SetControlArea(string json, int UserId)
        {
            HttpResultModel result = new HttpResultModel();
            try
            {
                List<RegionTree> treeclass = new List<RegionTree>();
                // Malformed JSON throws and is caught below as a failed operation, as is a null
                // list, which throws in the loop.
                treeclass = JsonConvert.DeserializeObject<List<RegionTree>>(json);
                string ids = string.Empty;         
                // Only each node's id is kept. The ids are joined with commas and the trailing
                // comma is trimmed: nodes 3 and 7 build "3,", then "3,7,", and save "3,7". An
                // empty list saves an empty string.
                foreach (var item in treeclass)
                {
                    ids = ids + item.id + ",";
                }       
                if (UserService.SaveControlId(UserId, ids.TrimEnd(',')))
                {
                    result.Code = 1;
                    result.Msg = "ok";
                }
                else
                {
                    result.Code = -1;
                    result.Msg = "！";
                }
            }
            catch (Exception)
            {
                result.Code = -1;
                result.Msg = "操作失败！";
            }
            return Json(result);
        }

        public JsonResult GetAllRole()
        {
            // All roles are returned at once, with no paging.
            return Json(RoleService.GetAll());
        }

        public JsonResult ValidateUserLoginName(UserInfoDto dto)
        {
            HttpResultModel result = new HttpResultModel();
            try
            {
                // An unknown login name is expected back as a DTO with UserID 0. If the service
                // returns null instead, the dereference throws and the catch reports a validation
                // failure.
                if (UserService.GetSingle(dto.LoginName).UserID == 0)
                {
                    result.Code = 1;
                    result.Msg = "ok";
                }
                else
                {
                    result.Code = -1;
                    result.Msg = "登录名已经存在！";
                }
            }
            catch
            {
                result.Code = -1;
                result.Msg = "登录名称验证失败！";
            }
            return Json(result);
        }

        /// <summary>
        /// 添加管理员
        /// </summary>
        /// <returns></returns>
        public JsonResult UserOp(UserInfoDto dto)
        {
            HttpResultModel result = new HttpResultModel();

            // eo is read from the raw request. Values other than Create, Modify and Delete match
            // no case and return the default HttpResultModel.
            EnumOperation type = (EnumOperation)Convert.ToInt32(Request["eo"]);

            // getUser runs before the try block, so anything raised while reading the session user
            // is not caught by the handler below.
            dto.Operator= getUser().UserID.ToString();
            try
            {
                
                switch (type)
                {
                    //添加用户
                    case EnumOperation.Create:
                        // Only create encrypts the password, with the same key and IV that Login
                        // uses for its lookup; edit passes the DTO through as posted.
                        dto.Password = new Encryption(ConfigInfo.AESEncryptKey, ConfigInfo.AESEncryptIV).AESEncrypt(dto.Password);
                        if (UserService.Add(dto))
                        {
                            result.Code = 1;
                            result.Msg = "ok";
                        }
                        else
                        {
                            result.Code = -1;
                            result.Msg = "添加用户失败！";
                        }

                        break;

                    //编辑用户
                    case EnumOperation.Modify:
                        if (UserService.Update(dto))
                        {
                            result.Code = 1;
                            result.Msg = "ok";
                        }
                        else
                        {
                            result.Code = -1;
                            result.Msg = "编辑用户失败！";
                        }
                        break;

                    //删除用户
                    case EnumOperation.Delete:
                        // Delete receives the whole bound DTO; which fields identify the row is
                        // left to UserService.
                        if (UserService.Delete(dto))
                        {
                            result.Code = 1;
                            result.Msg = "ok";
                        }
                        else
                        {
                            result.Code = -1;
                            result.Msg = "删除用户失败！";
                        }
                        break;
                }

            }
            catch (Exception)
            {
                result.Code = -1;
                result.Msg = "操作失败！";
            }
            return Json(result);
        }



        /// <summary>
        /// 修改密码
        /// </summary>
        /// <returns></returns>
        [GrassPlantInfo.Admin.Filter.AccountFilter]
        public ActionResult UpdatePwd()
        {
            UserInfoDto dto = getUser();
            return View(dto);
        }

        /// <summary>
        /// 修改密码
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public JsonResult UpdatePassword(UserInfoDto dto)
        {
            HttpResultModel result = new HttpResultModel();
            // The user ID comes from the session, not the form, so this only ever changes the
            // logged-in user's own password.
            dto.UserID = getUser().UserID;

            Encryption encryption = new Encryption(ConfigInfo.AESEncryptKey, ConfigInfo.AESEncryptIV);
            // Encryption happens before the try, so a failure here is not turned into the failed
            // message.
            dto.Password = encryption.AESEncrypt(dto.Password);
            try
            {
                if (UserService.UpdatePassword(dto))
                {
                    result.Code = 1;
                    result.Msg = "ok";
                }
                else
                {
                    result.Code = -1;
                    result.Msg = "failed";
                }
            }
            catch (Exception)
            {
                result.Code = -1;
                result.Msg = "failed";
            }
            return Json(result);
        }
        #region  Role

        /// <summary>
        /// 查询角色信息
        /// </summary>
        /// <returns></returns>
        [GrassPlantInfo.Admin.Filter.AccountFilter]
        public ActionResult RoleIndex()
        {
            return View();
        }

        /// <summary>
        /// 查询角色信息
        /// </summary>
        /// <returns></returns>
        public JsonResult RoleList(RolesRequest query)
        {
            // Same paging convention as UserList.
            query.pageSize = Convert.ToInt32(Request["rows"]);
            query.pageIndex = Convert.ToInt32(Request["page"]);

            return Json(RoleService.GetList(query));
            
        }

        [GrassPlantInfo.Admin.Filter.AccountFilter]
        public ActionResult RoleOpIndex(EnumOperation eo,int RoleID=0)
        {
            RolesDto model = new RolesDto();
            // Same create/edit choice as UserOpIndex: only Modify loads an existing role.
            ViewBag.Type = eo;
            if (eo == EnumOperation.Modify)
            {
                model = RoleService.GetSingle(RoleID);
            }
            return View(model);
        }

        public JsonResult ValidateRoleName(RolesDto dto)
        {
            HttpResultModel result = new HttpResultModel();
            try
            {
                // Same not-found convention as ValidateUserLoginName: a RoleID of 0 means the name
                // is free.
                if (RoleService.GetSingle(dto.RoleName).RoleID == 0)
                {
                    result.Code = 1;
                    result.Msg = "ok";
                }
                else
                {
                    result.Code = -1;
                    result.Msg = "登录名已经存在！";
                }
            }
            catch
            {
                result.Code = -1;
                result.Msg = "登录名称验证失败！";
            }
            return Json(result);
        }

        /// <summary>
        /// 添加角色
        /// </summary>
        /// <returns></returns>
        public JsonResult RoleOp(RolesDto dto)
        {
            HttpResultModel result = new HttpResultModel();

            // Same eo dispatch as UserOp; roles have no password step.
            EnumOperation type = (EnumOperation)Convert.ToInt32(Request["eo"]);
            dto.Operator = getUser().UserID.ToString();
            try
            {
                switch (type)
                {
                    //添加角色
                    case EnumOperation.Create:
                        if (RoleService.Add(dto))
                        {
                            result.Code = 1;
                            result.Msg = "ok";
                        }
                        else
                        {
                            result.Code = -1;
                            result.Msg = "添加角色失败！";
                        }
                        break;

                    //编辑角色
                    case EnumOperation.Modify:
                        if (RoleService.Update(dto))
                        {
                            result.Code = 1;
                            result.Msg = "ok";
                        }
                        else
                        {
                            result.Code = -1;
                            result.Msg = "编辑角色失败！";
                        }
                        break;

                    //删除角色
                    case EnumOperation.Delete:
                        if (RoleService.Delete(dto))
                        {
                            result.Code = 1;
                            result.Msg = "ok";
                        }
                        else
                        {
                            result.Code = -1;
                            result.Msg = "删除角色失败！";
                        }
                        break;

                }

            }
            catch (Exception)
            {
                result.Code = -1;
                result.Msg = "操作失败！";
            }
            return Json(result);

        }

        /// <summary>
        /// 获得 FunctionName,FID
        /// </summary>
        /// <param name="RoleID"></param>
        /// <returns></returns>
        public JsonResult GetFunctionList(int RoleID)
        {
            return Json(FunctionService.GetFunctionTreeByRoleID(RoleID));
        }

        /// <summary>
        /// 获得 区域
        /// </summary>
        /// <returns></returns>
        public JsonResult GetControlAreaList(int UserID)
        {
            return Json(ControlAreaService.GetControlAreaTreeByUserID(UserID));
        }


        /// <summary>
        /// 绑定功能权限
        /// </summary>
        /// <returns></returns>
        public ActionResult RoleBindFunction(int RoleID)
        {
           
            // Only RoleID is set on the model passed to the view.
            RolesDto dto = new RolesDto();
            dto.RoleID = RoleID;
           
            return View(dto);
        }

        /// <summary>
        /// 绑定功能权限
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [ValidateInput(false)]
        public ActionResult BindFunction(string json, int RoleID)
        {
            HttpResultModel result = new HttpResultModel();
            try
            {
                List<TreeClass> treeclass = new List<TreeClass>();
                // Each posted tree node becomes a FunctionDto carrying only its id. The service
                // gets the role ID, the operator and this list of IDs.
                treeclass = JsonConvert.DeserializeObject<List<TreeClass>>(json);

                // Unlike in UserOp, getUser is called inside the try here, so an exception from it
                // becomes the generic failure message.
                RolesDto dto = new RolesDto()
                {
                    RoleID = RoleID,
                    Operator = getUser().UserID.ToStr()
                };
                dto.FunctionList = new List<FunctionDto>();
                treeclass.ForEach(x =>
                {
                    dto.FunctionList.Add(new FunctionDto()
                    {
                        FunctionID = x.id
                    });
                });

                if (RoleService.BindFunction(dto))
                {
                    result.Code = 1;
                    result.Msg = "ok";
                }
                else
                {
                    result.Code = -1;
                    result.Msg = "设置权限失败！";
                }
            }
            catch (Exception)
            {
                result.Code = -1;
                result.Msg = "操作失败！";
            }
            return Json(result);
        }

        #endregion


        #region  Functions
        public ActionResult FunctionIndex()
        {
            return View();
        }


        public JsonResult GetAllFunction()
        {
            return Json(FunctionService.GetAllFunction());
        }

        public JsonResult GetFunctionByFuncID(int FunctionID)
        {
            return Json(FunctionService.GetSingle(FunctionID));
        }

        public JsonResult FunctionOp(FunctionDto dto, EnumOperation eo)
        {
            return Json(FunctionService.GetSingle(1));
        }

        #endregion
    }
}
