/*
 * Registers the URL routes. Requests for .axd handlers are left out of routing, and every other
 * path maps to controller/action/id, where an empty path reaches UserLogin's Index action and id
 * may be left off.
 */
using System.Web.Mvc;
using System.Web.Routing;

namespace GrassPlantInfo.Admin
{
    public class RouteConfig
    {
        public static void RegisterRoutes(RouteCollection routes)
        {
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");

            // 登录页为首页
            routes.MapRoute(
                name: "Default",
                url: "{controller}/{action}/{id}",
                defaults: new { controller = "UserLogin", action = "Index", id = UrlParameter.Optional }
            );
        }
    }
}
