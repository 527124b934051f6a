/*
 * Gates every action of a derived controller on the "Login_Times_Session" session entry. When it
 * is missing, the action is replaced by a script that sends the parent frame to /userlogin. User
 * reads that same entry back.
 */
using System.Web;
using System.Web.Mvc;
using GrassPlantInfo.Contract.DTO.Admin;
namespace GrassPlantInfo.Admin.Common
{
    public class BaseController : Controller
    {
        protected override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            //验证Session，如果Session为空，则重新回到登录页面
            if (Session["Login_Times_Session"] == null)
            {
                // Assigning Result short-circuits the request, so neither the base handler nor the
                // action runs.
                filterContext.Result = new ContentResult
                {
                    Content = "<script language=javascript>parent.location.href = '" + "/userlogin" + "';</script>",
                    ContentType = "text/html"
                };
                return;
            }

            base.OnActionExecuting(filterContext);
        }

        /// <summary>
        /// 获取管理员登录信息
        /// </summary>
        /// <returns></returns>
        private UserInfoDto getUser()
        {
            // The 'as' cast yields null when the entry is absent or holds another type.
            return Session["Login_Times_Session"] as UserInfoDto;
        }


        /// <summary>
        /// 当前登录用户
        /// </summary>
        public UserInfoDto User
        {
            get
            {
                return getUser();
            }
        }
    }
}
