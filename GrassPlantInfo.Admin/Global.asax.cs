/*
 * On application start, registers global MVC filters, then the Web API configuration, then the URL
 * routes, each into its framework-wide collection.
 */
using System.Web.Http;
using System.Web.Mvc;
using System.Web.Routing;

namespace GrassPlantInfo.Admin
{
    public class MvcApplication : System.Web.HttpApplication
    {
        protected void Application_Start()
        {
            FilterConfig.RegisterGlobalFilters(GlobalFilters.Filters);
            WebApiConfig.Register(GlobalConfiguration.Configuration);
            RouteConfig.RegisterRoutes(RouteTable.Routes);
        }
    }
}
