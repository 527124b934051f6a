/*
 * Holds the page shown after login, the frame for the admin pages. Everything beyond returning the
 * view comes from BaseController.
 */
using GrassPlantInfo.Admin.Common;
using GrassPlantInfo.Contract.DTO.Admin;
using GrassPlantInfo.Contract.DTO.Admin.Query;
using GrassPlantInfo.Contract.Enum;
using System.Web.Mvc;

namespace GrassPlantInfo.Admin.Controllers
{
    public class HomeController : BaseController
    {
        /// <summary>
        /// 登陆后主菜单框架页
        /// </summary>
        /// <returns></returns>
        public ActionResult Index()
        {
            return View();
        }

      
    }
}
