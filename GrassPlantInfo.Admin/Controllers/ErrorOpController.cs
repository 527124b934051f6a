/*
 * Renders the plain NoAuthority view, without a model or data.
 */
using System.Web;
using System.Web.Mvc;

namespace GrassPlantInfo.Admin.Controllers
{
    public class ErrorOpController : Controller
    {
        public ActionResult NoAuthority()
        {
            return View();
        }
    }
}
