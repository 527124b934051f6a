/*
 * Serves the admin pages for three kinds of field records and a set of map-layer pages. The record
 * kinds are model data, herbaceous quadrats and shrub quadrats, and each follows the same flow. An
 * Index action sets button visibility from the logged-in user's role, and a List action returns a
 * paged JSON grid. A ManageIndex action fills the sample-plot dropdown and loads the record when
 * updating or finishing. A save action branches on the "eo" request value, and a delete action
 * answers with a code and message. Each map page hands its view a service object built from the
 * physical path of one shared XML config file, some also with an XPath that selects a layer list.
 */
using GrassPlantInfo.Admin.Common;
using GrassPlantInfo.Contract.DTO.Admin;
using GrassPlantInfo.Contract.DTO.Admin.Query;
using GrassPlantInfo.Contract.Enum;
using GrassPlantInfo.Entity;
using GrassPlantInfo.Model.DTO.Admin.Query;
using GrassPlantInfo.Service;
using GrassPlantInfo.Service.GIS;
using Newtonsoft.Json;
using SeedStore.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace GrassPlantInfo.Admin.Controllers
{
    public class BaseDataManageController : Controller
    {
        /// <summary>
        /// 模型数据列表
        /// </summary>
        /// <returns></returns>
        public ActionResult ModelIndex()
        {
            // The logged-in user is read from this session key; when it is absent the view renders
            // without a btnDisplay entry, so the view has to cope with that entry missing.
            UserInfoDto user = Session["Login_Times_Session"] as UserInfoDto;
            if (user != null)
            {
                // Button visibility is looked up by the current request path together with the
                // user's role, so the same page can show different buttons to different roles.
                ViewData["btnDisplay"] = ControlButtonService.GetButtonDisplay(Request.Path, RoleService.GetSingleByUserID(user.UserID).RoleID);
            }
            return View();
        }
        /// <summary>
        /// 模型数据列表
        /// </summary>
        /// <returns></returns>
        public JsonResult ModelDataList(ModelDataRequest query)
        {
            // The grid sends its page size as "rows" and its page number as "page". These
            // overwrite any values bound into the query. Convert.ToInt32 turns a missing value
            // into 0 and throws FormatException on non-numeric text.
            query.pageSize = Convert.ToInt32(Request["rows"]);
            query.pageIndex = Convert.ToInt32(Request["page"]);
            // Json without JsonRequestBehavior.AllowGet refuses GET requests, so this and the
            // other JSON actions here answer only requests such as POST.
            return Json(ModelDataService.GetList(query));
        }
        /// <summary>
        /// 模型数据管理
        /// </summary>
        /// <param name="eo"></param>
        /// <param name="ID"></param>
        /// <returns></returns>
        public ActionResult BaseDataManageIndex(EnumOperation eo, int ID = 0)
        {
            // The operation is stored as its integer value for the view to read.
            ViewBag.Type = (int)eo;
            //样地编号
            List<SelectListItem> Numbers = new List<SelectListItem>() {
                new SelectListItem() { Text = "----请选择----", Value = "", Selected = true }
            };
            // The dropdown starts with a selected placeholder whose value is empty. It then gets
            // one item per sample plot, with the plot's number as the text and its SamplePlotID as
            // the value.
            var numberList = ModelDataService.GetSamplePlotList();
            foreach (var item in numberList)
            {
                Numbers.Add(new SelectListItem()
                {
                    Text = item.Number,
                    Value = item.SamplePlotID
                });
            }
            ViewData["SamplePlotList"] = Numbers;
            // Only Update and Finish load an existing record, and ID falls back to 0 when the
            // request lacks it. Any other operation, such as Add, renders an empty form.
            if (eo == EnumOperation.Update || eo == EnumOperation.Finish)
            {
                ModelDataDto dto = ModelDataService.GetByID(new ModelDataDto() { ID = ID });
                return View(dto);
            }
            return View();
        }

        /// <summary>
        /// 新建或修改
        /// </summary>
        /// <returns></returns>
        public JsonResult AddBaseData(T_ModelData ModelData)
        {
            HttpResultModel hr = new HttpResultModel();
            // The lookup runs before the operation is known, but its result is used only in the
            // Add branch as a duplicate check. Any match, even one record, rejects the add with
            // code -1.
            List<T_ModelData> list = ModelDataService.GetListById(ModelData);
            // The operation comes from the raw "eo" request value. A value other than Add or
            // Update skips both branches and returns hr as constructed, with no code or message
            // set by this method.
            EnumOperation type = (EnumOperation)Convert.ToInt32(Request["eo"]);
            if (type == EnumOperation.Add)
            {
                if (list != null && list.Count() > 0)
                {
                    hr.Code = -1;
                    hr.Msg = "名称已经存在";
                }
                else if (ModelDataService.AddModelData(ModelData))
                {
                    hr.Code = 1;
                    hr.Msg = "保存成功";
                }
                else
                {
                    hr.Code = -1;
                    hr.Msg = "保存失败";
                }
            }
            else if (type == EnumOperation.Update)
            {
                // Update does no duplicate check, so the service's boolean alone chooses code 1 or
                // -1.
                if (ModelDataService.EditModelData(ModelData))
                {
                    hr.Code = 1;
                    hr.Msg = "保存成功";
                }
                else
                {
                    hr.Code = -1;
                    hr.Msg = "保存失败";
                }
            }
            return Json(hr);
        }
        /// <summary>
        /// 模型数据删除
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public JsonResult BaseDataManageOP(ModelDataDto dto)
        {
            HttpResultModel hr = new HttpResultModel();
            // The client tells success from failure by Code: it gets 1 with "ok", or -1 with a
            // failure message.
            if (ModelDataService.Del(dto))
            {
                hr.Code = 1;
                hr.Msg = "ok";
            }
            else
            {
                hr.Code = -1;
                hr.Msg = "删除失败！";
            }
            return Json(hr);
        }

        /// <summary>
        /// 草本样方管理列表
        /// </summary>
        /// <returns></returns>
        public ActionResult GrassSampleIndex()
        {
            UserInfoDto user = Session["Login_Times_Session"] as UserInfoDto;
            if (user != null)
            {
                ViewData["btnDisplay"] = ControlButtonService.GetButtonDisplay(Request.Path, RoleService.GetSingleByUserID(user.UserID).RoleID);
            }
            return View();
        }
        /// <summary>
        /// 草本样方数据列表
        /// </summary>
        /// <returns></returns>
        public JsonResult GrassSampleList(GrassSampleRequest query)
        {
            query.pageSize = Convert.ToInt32(Request["rows"]);
            query.pageIndex = Convert.ToInt32(Request["page"]);
            // Same paging handling as ModelDataList, applied to the herbaceous quadrat query.
            return Json(GrassSampleService.GetList(query));
        }
        /// <summary>
        /// 草本样方管理
        /// </summary>
        /// <param name="eo"></param>
        /// <param name="ID"></param>
        /// <returns></returns>
        public ActionResult GrassSampleManageIndex(EnumOperation eo, int ID = 0)
        {
            ViewBag.Type = (int)eo;
            //样地编号
            List<SelectListItem> Numbers = new List<SelectListItem>() {
                new SelectListItem() { Text = "----请选择----", Value = "", Selected = true }
            };
            // Herbaceous quadrats take their sample-plot choices from ModelDataService, the same
            // list the model data form uses.
            var numberList = ModelDataService.GetSamplePlotList();
            foreach (var item in numberList)
            {
                Numbers.Add(new SelectListItem()
                {
                    Text = item.Number,
                    Value = item.SamplePlotID
                });
            }
            ViewData["SamplePlotList"] = Numbers;
            if (eo == EnumOperation.Update || eo == EnumOperation.Finish)
            {
                // The lookup DTO here is keyed by Id, while the model data lookup uses ID.
                var dto = GrassSampleService.GetByID(new GrassSampleDto() { Id = ID });
                return View(dto);
            }
            return View();
        }

        /// <summary>
        /// 草本样方数据新建或修改
        /// </summary>
        /// <returns></returns>
        public JsonResult AddGrassData(GrassSampleDto grass)
        {
            HttpResultModel hr = new HttpResultModel();
            // As in AddBaseData, this result matters only for Add, where any returned record
            // blocks the insert.
            List<GrassSampleDto> list = GrassSampleService.GetListById(grass);
            EnumOperation type = (EnumOperation)Convert.ToInt32(Request["eo"]);
            if (type == EnumOperation.Add)
            {
                if (list != null && list.Count() > 0)
                {
                    hr.Code = -1;
                    hr.Msg = "名称已经存在";
                }
                else if (GrassSampleService.AddGrassData(grass))
                {
                    hr.Code = 1;
                    hr.Msg = "保存成功";
                }
                else
                {
                    hr.Code = -1;
                    hr.Msg = "保存失败";
                }
            }
            else if (type == EnumOperation.Update)
            {
                if (GrassSampleService.EditGrassData(grass))
                {
                    hr.Code = 1;
                    hr.Msg = "保存成功";
                }
                else
                {
                    hr.Code = -1;
                    hr.Msg = "保存失败";
                }
            }
            return Json(hr);
        }
        /// <summary>
        /// 草本数据删除
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public JsonResult GrassManageOP(GrassSampleDto grass)
        {
            HttpResultModel hr = new HttpResultModel();
            // Same code 1 "ok" or -1 reply shape as the model data delete.
            if (GrassSampleService.Del(grass))
            {
                hr.Code = 1;
                hr.Msg = "ok";
            }
            else
            {
                hr.Code = -1;
                hr.Msg = "删除失败！";
            }
            return Json(hr);
        }

        /// <summary>
        /// 灌木样方管理列表
        /// </summary>
        /// <returns></returns>
        public ActionResult BushSampleIndex()
        {
            UserInfoDto user = Session["Login_Times_Session"] as UserInfoDto;
            if (user != null)
            {
                ViewData["btnDisplay"] = ControlButtonService.GetButtonDisplay(Request.Path, RoleService.GetSingleByUserID(user.UserID).RoleID);
            }
            return View();
        }
        /// <summary>
        /// 灌木样方数据列表
        /// </summary>
        /// <returns></returns>
        public JsonResult BushSampleList(BushSampleRequest query)
        {
            query.pageSize = Convert.ToInt32(Request["rows"]);
            query.pageIndex = Convert.ToInt32(Request["page"]);
            // Same paging handling as ModelDataList, applied to the shrub quadrat query.
            return Json(BushSampleService.GetList(query));
        }
        /// <summary>
        /// 灌木样方管理
        /// </summary>
        /// <param name="eo"></param>
        /// <param name="ID"></param>
        /// <returns></returns>
        public ActionResult BushSampleManageIndex(EnumOperation eo, int ID = 0)
        {
            ViewBag.Type = (int)eo;
            //样地编号
            List<SelectListItem> Numbers = new List<SelectListItem>() {
                new SelectListItem() { Text = "----请选择----", Value = "", Selected = true }
            };
            // Shrub quadrats also take their sample-plot choices from ModelDataService.
            var numberList = ModelDataService.GetSamplePlotList();
            foreach (var item in numberList)
            {
                Numbers.Add(new SelectListItem()
                {
                    Text = item.Number,
                    Value = item.SamplePlotID
                });
            }
            ViewData["SamplePlotList"] = Numbers;

            // As with the other forms, only Update and Finish fetch an existing record by Id.
            if (eo == EnumOperation.Update || eo == EnumOperation.Finish)
            {
                BushSampleDto dto = BushSampleService.GetByID(new BushSampleDto() { Id = ID });
                return View(dto);
            }
            return View();
        }

        /// <summary>
        /// 灌木样方数据新建或修改
        /// </summary>
        /// <returns></returns>
        public JsonResult AddBushData(BushSampleDto bush)
        {
            HttpResultModel hr = new HttpResultModel();
            // Duplicate check for Add, evaluated the same way as for the other record kinds.
            List<BushSampleDto> list = BushSampleService.GetListById(bush);
            EnumOperation type = (EnumOperation)Convert.ToInt32(Request["eo"]);
            if (type == EnumOperation.Add)
            {
                if (list != null && list.Count() > 0)
                {
                    hr.Code = -1;
                    hr.Msg = "名称已经存在";
                }
                else if (BushSampleService.AddBushData(bush))
                {
                    // Success here sets only Code 1 and leaves Msg as constructed, whereas the
                    // other save actions also send a success message.
                    hr.Code = 1;
                }
                else
                {
                    hr.Code = -1;
                    hr.Msg = "保存失败";
                }
            }
            else if (type == EnumOperation.Update)
            {
                if (BushSampleService.EditBushData(bush))
                {
                    // As in the Add branch, success sets only Code.
                    hr.Code = 1;
                }
                else
                {
                    hr.Code = -1;
                    hr.Msg = "保存失败";
                }
            }
            return Json(hr);
        }
        /// <summary>
        /// 灌木数据删除
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public JsonResult BushSampleOp(BushSampleDto bush)
        {
            HttpResultModel hr = new HttpResultModel();
            // Deletion reply follows the same 1 / -1 convention as the other delete actions.
            if (BushSampleService.Del(bush))
            {
                hr.Code = 1;
                hr.Msg = "ok";
            }
            else
            {
                hr.Code = -1;
                hr.Msg = "删除失败！";
            }
            return Json(hr);
        }

        /// <summary>
        /// Passes the name straight to ExcelHelper.PostFile and returns its result serialised as
        /// JSON.
        /// </summary>
        public ActionResult PostFile(string name)
        {
            return Json(ExcelHelper.PostFile(name));
        }

        /// <summary>
        /// Site-relative path of the map configuration. Every map page action resolves it with
        /// Server.MapPath to a physical file path before building its service.
        /// </summary>
        protected string XmlWebPath = "/map/config/mapConfig.xml";

        // GET: SamplotDetail
        public ActionResult GetSamplotDetail(string Id)
        {

            // Loads one model data record by the Id string and uses it as the view model.
            return View(ModelDataService.GetSingle(Id));
        }

        // GET: SoilSiteDetail
        public ActionResult GetSoilSiteDetail(string sitename)
        {

            // Soil sample details are looked up by site name rather than by an id.
            return View(SoilSampleService.GetBySiteName(sitename));
        }

        /// <summary>
        /// 沙化
        /// </summary>
        /// <returns></returns>
        public ActionResult SandificationIndex()
        {
            // A new service is built per request from the config file, and the service object
            // itself becomes the view model.
            return View(new SandificationService(Server.MapPath(XmlWebPath)));
        }

        /// <summary>
        /// 草场建设工程
        /// </summary>
        /// <returns></returns>
        public ActionResult RangeLandProjectIndex()
        {
            return View(new ProjectAreaService(Server.MapPath(XmlWebPath)));
        }

        /// <summary>
        /// 样地数据
        /// </summary>
        /// <returns></returns>
        public ActionResult MonitorSiteIndex()
        {
            return View(new MonitorSiteService(Server.MapPath(XmlWebPath)));
        }

        /// <summary>
        /// 草场类型面矢量数据
        /// </summary>
        /// <returns></returns>
        public ActionResult RangeLandTypeIndex()
        {
            return View(new RangeLandTypeService(Server.MapPath(XmlWebPath)));
        }

        /// <summary>
        /// 鼠虫害
        /// </summary>
        /// <returns></returns>
        public ActionResult RatsVerminIndex()
        {
            // ModuleBase is given an XPath that selects the Layer elements under the RatsVermin
            // node. The generic map pages below differ only in this path.
            return View(new ModuleBase(Server.MapPath(XmlWebPath), "//LayerSvses/RatsVermin/Layers/Layer"));
        }

        /// <summary>
        /// 覆盖度模型
        /// </summary>
        /// <returns></returns>
        public ActionResult CoverModelIndex()
        {
            // Same generic page, pointed at the Cover layer group.
            return View(new ModuleBase(Server.MapPath(XmlWebPath), "//LayerSvses/Cover/Layers/Layer"));
        }

        /// <summary>
        /// 干草产量
        /// </summary>
        /// <returns></returns>
        public ActionResult HayYieldIndex()
        {
            // Same generic page, pointed at the HayYield layer group.
            return View(new ModuleBase(Server.MapPath(XmlWebPath), "//LayerSvses/HayYield/Layers/Layer"));
        }

        /// <summary>
        /// 草产量等级
        /// </summary>
        /// <returns></returns>
        public ActionResult GrassOutput()
        {
            // Same generic page, pointed at the GrassOutput layer group.
            return View(new ModuleBase(Server.MapPath(XmlWebPath), "//LayerSvses/GrassOutput/Layers/Layer"));
        }

        /// <summary>
        /// 土壤类型
        /// </summary>
        /// <returns></returns>
        public ActionResult SoilTypeIndex()
        {
            // SoilTypeService takes the same config path plus an XPath for the SoilType layers.
            return View(new SoilTypeService(Server.MapPath(XmlWebPath), "//LayerSvses/SoilType/Layers/Layer"));
        }
        /// <summary>
        /// 土壤监测样地
        /// </summary>
        /// <returns></returns>
        public ActionResult SoilMonitorSiteIndex()
        {
            // SoilMonitorSiteService is built the same way, with the XPath for the SoilMonitorSite
            // layers.
            return View(new SoilMonitorSiteService(Server.MapPath(XmlWebPath), "//LayerSvses/SoilMonitorSite/Layers/Layer"));
        }
    }
}
