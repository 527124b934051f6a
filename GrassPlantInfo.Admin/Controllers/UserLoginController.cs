/*
 * Handles sign-in and sign-out for the admin site and an image verification code. Login encrypts
 * the posted password and looks the user up. It accepts the user only when they have a role and
 * that role grants at least one function. The resulting UserInfoDto, with that single role and its
 * functions attached, is stored under Login_Times_Session, the key other controllers read. The
 * verification code is a separate pair of actions sharing one session entry: GetVerifycode stores
 * the generated text and VerifyCode compares against it.
 */
using GrassPlantInfo.Admin.Common;
using GrassPlantInfo.CommonTools;
using GrassPlantInfo.Contract.DTO.Admin;
using GrassPlantInfo.Service;
using GrassPlantInfo.Utility;
using System;
using System.Collections.Generic;
using System.Web.Mvc;

namespace GrassPlantInfo.Admin.Controllers
{
    /// <summary>
    /// 用户登录
    /// </summary>
    public class UserLoginController : Controller
    {
        /// <summary>
        /// 视图  ，登陆页面 URL 为 首页
        /// </summary>
        /// <returns></returns>
        public ActionResult Index()
        {
            return View();
        }

        /// <summary>
        /// 登陆
        /// </summary>
        /// <returns></returns>
        public JsonResult Login(UserInfoDto user)
        {           
            HttpResultModel Model = new HttpResultModel();
            try
            {
                Encryption encryption = new Encryption(ConfigInfo.AESEncryptKey, ConfigInfo.AESEncryptIV);
                // The lookup matches on the encrypted form, so stored passwords must be encrypted
                // with the same configured key and IV, as UserController does on create and on
                // password change.
                string     password = encryption.AESEncrypt(user.Password);
                UserInfoDto loginmodle = UserService.GetUserInfo(user.LoginName, password);
               

                // Every rejection leaves the session untouched; the session is written only at the
                // end of the fully successful path.
                if (loginmodle != null && loginmodle.UserID > 0)
                {
                    loginmodle.RolesList = new List<RolesDto>();
                    // Only one role per user is loaded, so RolesList ends up holding just that
                    // role.
                    RolesDto roleModel = RoleService.GetSingleByUserID(loginmodle.UserID);               
                    if (roleModel != null && roleModel.RoleID > 0)
                    {

                        roleModel.FunctionList = new List<FunctionDto>();
                        roleModel.FunctionList = FunctionService.GetFunctionByRoleID(roleModel.RoleID);

                        if (roleModel.FunctionList != null && roleModel.FunctionList.Count > 0)
                        {
                            Model.Code = 1;
                            Model.Msg = "ok";

                            loginmodle.RolesList.Add(roleModel);
                            Session["Login_Times_Session"] = loginmodle;
                        }
                        else
                        {
                            Model.Code = -1;
                            Model.Msg = "未给用户分配权限";
                        }

                    }
                    else
                    {
                        Model.Code = -1;
                        Model.Msg = "未给用户分配角色";
                    }
               
                }
                else
                {
                    Model.Code = -1;
                    Model.Msg = "用户密码错误";
                }
            }
            catch (Exception)
            {
                Model.Code = -1;
                Model.Msg = "登录失败";
            }

            return Json(Model);
        }


        /// <summary>
        /// 验证码，  不考虑废弃
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public JsonResult VerifyCode(string code)
        {
            HttpResultModel Model = new HttpResultModel();
            // The comparison ignores case, and an empty code always fails. With no stored code the
            // session value converts to an empty string, so no non-empty code matches.
            if (!string.IsNullOrEmpty(code) && code.ToLower().Equals(Convert.ToString(Session["Drive_VeryfyCode_Session"]).ToLower()))
            {
                Model.Code = 1;
                Model.Msg = "ok";
            }
            else
            {
                Model.Code = -1;
                Model.Msg = "failed";
            }
            return Json(Model);
        }

        /// <summary>
        /// 验证码，  不考虑废弃
        /// </summary>
        /// <returns></returns>
        public ActionResult GetVerifycode()
        {
            VerifyCode vcodeHelper = new VerifyCode();
            // Four characters are generated and stored in the session before the image is
            // rendered, so the next VerifyCode call compares against them.
            string vcodeStr = vcodeHelper.GenerateCheckCode(4);
            Session["Drive_VeryfyCode_Session"] = vcodeStr;
            Response.AddHeader("P3P", "CP=CAO PSA OUR");
            byte[] byteResult = vcodeHelper.CreateCheckCodeImage(vcodeStr);
            return File(byteResult, "image/jpeg");
        }

        public ActionResult Logout()
        {

            HttpResultModel Model = new HttpResultModel();
            if (Session["Login_Times_Session"] != null)
            {
                // Only the login entry is cleared; the rest of the session, such as a stored
                // verification code, remains.
                Session["Login_Times_Session"] = null;
            }

            return RedirectToAction("index", "userlogin");
        }
    }
}
