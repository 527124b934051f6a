/*
 * Gates controller actions marked with it on login and per-action permission, active only while
 * ConfigInfo.IsAhthor is on. A request with no session user goes to the login page, and one whose
 * controller and action are not among the first role's functions goes to a no-authority page, with
 * the home controller exempt.
 */
using GrassPlantInfo.CommonTools;
using GrassPlantInfo.Contract.DTO.Admin;
using GrassPlantInfo.Contract.Enum;
using GrassPlantInfo.Utility;
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;

namespace GrassPlantInfo.Admin.Filter
{
    /// <summary>
    /// 控制权限类（有登录与页面操作功能权限的判断）
    /// </summary>
    public class AccountFilterAttribute : ActionFilterAttribute
    {
        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            //管理员登录后有此属性
            if (ConfigInfo.IsAhthor)
            {
                if (filterContext.HttpContext.Session["Login_Times_Session"] == null)
                {
                    filterContext.Result = new RedirectResult("~/userlogin/index");
                }
                else
                {
                    string controllerName = (string)filterContext.RouteData.Values["controller"];
                    string actionName = (string)filterContext.RouteData.Values["action"];
                    //获取发起请求的用户具备的权限，判断是否有执行的权限
                    var loginTimesObj = filterContext.HttpContext.Session["Login_Times_Session"] as UserInfoDto;
                    //操作权限判断
                    var functListResult = loginTimesObj.RolesList[0].FunctionList;
                    // Only the first role in RolesList is consulted; a null or empty function list
                    // denies everything.
                    if (functListResult != null && functListResult.Count > 0)
                    {
                        // Controller and action names are compared case-insensitively, so
                        // "PlantIndex" and "plantindex" match. Example: a request for
                        // /Vegetation/PlantIndex passes only if a function entry has
                        // ControllersName "Vegetation" and ActionName "PlantIndex".
                        if (functListResult.Where(x => x.ActionName.ToLower() == actionName.ToLower() && x.ControllersName.ToLower() == controllerName.ToLower()).Count() == 0 && (controllerName.ToLower() != "home"))
                        {
                            filterContext.Result = new System.Web.Mvc.RedirectResult("~/ErrorOp/NoAuthority");
                        }
                    }
                    else
                    {
                        filterContext.Result = new System.Web.Mvc.RedirectResult("~/ErrorOp/NoAuthority");
                    }
                }
            }
            // Setting filterContext.Result above stops the action from running; this call runs in
            // every case.
            base.OnActionExecuting(filterContext);
        }
    }
}
