/*
 * Serves the admin pages and JSON endpoints for a three-level soil classification (order, group,
 * subgroup) and for the soil sample list, and also handles image upload. Each level follows the
 * same path: an index page, a paged JSON list for a grid, a detail page whose mode comes from an
 * EnumOperation value, a name-uniqueness check, and a single operation endpoint that dispatches on
 * that value to the add, edit or delete call of the level's service. Grid paging always comes from
 * the raw request keys "rows" and "page", never from the bound query. Every write stamps the
 * current user's UserID as Operator before calling the service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using GrassPlantInfo.Admin.Common;
using GrassPlantInfo.Contract.DTO.Admin;
using GrassPlantInfo.Service;
using GrassPlantInfo.Contract.Enum;
using GrassPlantInfo.Utility;
using Newtonsoft.Json;
using GrassPlantInfo.Contract.DTO;
using GrassPlantInfo.Contract.DTO.Admin.Query;
using GrassPlantInfo.Contract.DTO.Web;
using GrassPlantInfo.Contract;
using GrassPlantInfo.Model;
using GrassPlantInfo.Admin.Filter;
using System.IO;

namespace GrassPlantInfo.Admin.Controllers
{
    /// <summary>
    /// Only the index and detail actions carry AccountFilter; the list, validate, operation,
    /// dropdown and upload actions have no attribute of their own. The User member used throughout
    /// must expose a UserID, which is stringified into each DTO's Operator.
    /// </summary>
    public class SoilController : BaseController
    {
        #region 土壤科目
        /// <summary>
        /// 土壤科目首页
        /// </summary>
        [AccountFilter]
        public ActionResult SoilOrderIndex()
        {
            return View();
        }
        /// <summary>
        /// 土壤科目列表
        /// </summary>
        public JsonResult SoilOrderList(SoilOrderRequest query)
        {
            // The grid sends page size as "rows" and page number as "page", and these lines
            // overwrite whatever model binding put in query. A missing key converts to 0 because
            // Convert.ToInt32 on a null string returns 0, while a non-numeric value throws
            // FormatException.
            query.pageSize = Convert.ToInt32(Request["rows"]);
            query.pageIndex = Convert.ToInt32(Request["page"]);
            // Json here uses MVC's default JsonRequestBehavior.DenyGet, so this list, like every
            // other JSON action in this controller, answers only non-GET requests.
            return Json(SoilOrderService.GetList(query));
        }
        /// <summary>
        /// 土壤科目详情
        /// </summary>
        /// <param name="eo">操作标识</param>
        [AccountFilter]
        public ActionResult SoilOrderDetailIndex(EnumOperation eo, int FamilyID = 0)
        {
            // The view reads ViewBag.Type to decide whether it shows an empty add form, an
            // editable form or a read-only view.
            ViewBag.Type = eo;
            // Only edit and view load a record, and the FamilyID parameter carries the
            // SoilOrderID. For add or any other value the view gets no model, and a missing
            // FamilyID defaults to 0.
            if (eo == EnumOperation.edit || eo == EnumOperation.view)
            {
                SoilOrderDto dto = new SoilOrderDto { SoilOrderID = FamilyID };
                SoilOrderDto soilOrder = SoilOrderService.GetByID(dto);
                return View(soilOrder);
            }
            else
            {
                return View();
            }
        }
        /// <summary>
        /// 验证土纲名在数据库中是否已经存在
        /// </summary>
        public JsonResult ValidatePlantFamilyName(SoilOrderDto dto)
        {
            HttpResultModel Result = new HttpResultModel();
            // The lookup by name runs before eo is read, so its result serves both the add and the
            // edit branch.
            List<SoilOrderDto> dtolist = SoilOrderService.GetListByName(dto);
            // eo is read from the raw request rather than bound as a parameter, and a missing "eo"
            // key becomes 0 before the cast.
            EnumOperation eo = (EnumOperation)Convert.ToInt32(Request["eo"]);
            if (eo == EnumOperation.add)//验证植被土纲
            {
                // When adding, any existing row with the name counts as a duplicate.
                if (dtolist != null && dtolist.Count() > 0)//通过SoilOrderName在数据库中已存在
                {
                    Result.Code = -1;
                    Result.Msg = "植被土纲名称已经存在";
                }
            }
            else if (eo == EnumOperation.edit)//植编辑土纲
            {
                if (dtolist != null && dtolist.Count() > 0)
                {
                    // When editing, rows that are the record being edited are ignored. For
                    // example, editing ID 5 with a lookup result of IDs [5] gives no conflict,
                    // while [5, 8] reports the name as taken because ID 8 differs.
                    if (dtolist.Where(x => x.SoilOrderID != dto.SoilOrderID).Count() > 0)//通过SoilOrderName可以查询出结果，只是查询出来的结果和当前需要编辑的不是同一条数据
                    {
                        Result.Code = -1;
                        Result.Msg = "植被土纲名称已经存在";
                    }
                }
            }
            else
            {
                // The explicit Code 1 and "ok" are set only here, for eo values other than add and
                // edit. The add and edit branches set a code only on conflict, so with no conflict
                // the reply keeps HttpResultModel's initial values.
                Result.Code = 1;
                Result.Msg = "ok";
            }
            return Json(Result);
        }
        /// <summary>
        /// 土壤科目操作
        /// </summary>
        public JsonResult PlantFamilyOp(SoilOrderDto dto)
        {
            HttpResultModel Result = new HttpResultModel();
            // The operation is selected from the request's "eo" value, and an eo that matches no
            // case leaves Result untouched.
            EnumOperation eo = (EnumOperation)Convert.ToInt32(Request["eo"]);
            try
            {
                switch (eo)
                {
                    case EnumOperation.add://添加植被科目
                        // The Operator field records who made the change, taken from the logged-in
                        // user.
                        dto.Operator = this.User.UserID.ToString();
                        if (SoilOrderService.Add(dto))
                        {
                            Result.Code = 1;
                            Result.Msg = "ok";
                        }
                        else
                        {
                            Result.Code = -1;
                            Result.Msg = "添加植被科目失败！";
                        }
                        break;
                    case EnumOperation.edit://编辑植被科目
                        // Edit reloads the stored record and copies only ID, code and name from
                        // the posted DTO, so any other stored field keeps its database value.
                        // Update then receives the reloaded object, or null if nothing was found.
                        SoilOrderDto soilOrder = SoilOrderService.GetByID(dto);
                        if (soilOrder != null)
                        {
                            soilOrder.SoilOrderID = dto.SoilOrderID;
                            soilOrder.SoilOrderCode = dto.SoilOrderCode;
                            soilOrder.SoilOrderName = dto.SoilOrderName;
                            soilOrder.Operator = this.User.UserID.ToString();
                        }
                        if (SoilOrderService.Update(soilOrder))
                        {
                            Result.Code = 1;
                            Result.Msg = "ok";
                        }
                        else
                        {
                            Result.Code = -1;
                            Result.Msg = "编辑植被科目失败！";
                        }
                        break;
                    case EnumOperation.del://删除植被科目
                        // The guard means a null dto skips the Operator stamp and goes straight to
                        // Del.
                        if (dto != null)
                        {
                            dto.Operator = this.User.UserID.ToString();
                        }
                        if (SoilOrderService.Del(dto))
                        {
                            Result.Code = 1;
                            Result.Msg = "ok";
                        }
                        else
                        {
                            Result.Code = -1;
                            Result.Msg = "删除植被科目失败！";
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception from binding, the services or the user lookup is turned into the
                // same generic reply, and the exception text is not sent to the client.
                Result.Code = -1;
                Result.Msg = "操作失败！";
            }
            return Json(Result);
        }
        #endregion

        #region 土类名
        /// <summary>
        /// 土类名首页
        /// </summary>
        [AccountFilter]
        public ActionResult SoilGroupIndex()
        {
            return View();
        }
        /// <summary>
        /// 获取土类列表
        /// </summary>
        public JsonResult PlantGeneraList(SoilGroupRequest query)
        {
            // Same paging convention as the soil order list: "rows" is the page size, "page" the
            // page index.
            query.pageSize = Convert.ToInt32(Request["rows"]);
            query.pageIndex = Convert.ToInt32(Request["page"]);
            return Json(SoilGroupService.GetList(query));
        }
        /// <summary>
        /// 土类名详情
        /// </summary>
        /// <param name="eo">操作标识</param>
        [AccountFilter]
        public ActionResult SoilGroupDetailIndex(EnumOperation eo, int SoilGroupID = 0)
        {
            ViewBag.Type = eo;
            if (eo == EnumOperation.edit || eo == EnumOperation.view)
            {
                SoilGroupDto dto = new SoilGroupDto { SoilGroupID = SoilGroupID };
                // The group record is fetched first, and only if it exists is its parent order
                // looked up to fill SoilOrderName for display.
                SoilGroupDto soilGroup = SoilGroupService.GetByID(dto);
                if (soilGroup != null)
                {
                    SoilOrderDto soilOrder = SoilOrderService.GetByID(new SoilOrderDto { SoilOrderID = soilGroup.SoilOrderID });
                    // This assumes the parent order lookup returns a record; a null there throws
                    // NullReferenceException, which this action does not catch.
                    soilGroup.SoilOrderName = soilOrder.SoilOrderName;
                }
                return View(soilGroup);
            }
            else
            {
                return View();
            }
        }
        /// <summary>
        /// 验证土类名在数据库中是否已经存在
        /// </summary>
        public JsonResult ValidatePlantGeneraName(SoilGroupDto dto)
        {
            HttpResultModel Result = new HttpResultModel();
            List<SoilGroupDto> dtolist = SoilGroupService.GetListByName(dto);
            // As in the soil order check, a missing "eo" becomes 0, and only add and edit run the
            // duplicate test.
            EnumOperation eo = (EnumOperation)Convert.ToInt32(Request["eo"]);
            if (eo == EnumOperation.add)//土类名
            {
                if (dtolist != null && dtolist.Count() > 0)//通过GeneraName在数据库中已存在
                {
                    Result.Code = -1;
                    Result.Msg = "土类名已经存在";
                }
            }
            else if (eo == EnumOperation.edit)//编辑土类名
            {
                if (dtolist != null && dtolist.Count() > 0)
                {
                    // Matches whose SoilGroupID equals the group being edited are excluded, so
                    // renaming a group to its own current name passes.
                    if (dtolist.Where(x => x.SoilGroupID != dto.SoilGroupID).Count() > 0)//通过GeneraName可以查询出结果，只是查询出来的结果和当前需要编辑的不是同一条数据
                    {
                        Result.Code = -1;
                        Result.Msg = "土类名已经存在";
                    }
                }
            }
            else
            {
                Result.Code = 1;
                Result.Msg = "ok";
            }
            return Json(Result);
        }
        /// <summary>
        /// 土类名操作
        /// </summary>
        public JsonResult PlantGeneraOp(SoilGroupDto dto)
        {
            HttpResultModel Result = new HttpResultModel();
            // The operation comes from the request's "eo" value, as in PlantFamilyOp.
            EnumOperation eo = (EnumOperation)Convert.ToInt32(Request["eo"]);
            try
            {
                switch (eo)
                {
                    case EnumOperation.add://添加土类名
                        // For add, the posted DTO is sent to the service as bound, with only
                        // Operator filled in.
                        dto.Operator = this.User.UserID.ToString();
                        if (SoilGroupService.Add(dto))
                        {
                            Result.Code = 1;
                            Result.Msg = "ok";
                        }
                        else
                        {
                            Result.Code = -1;
                            Result.Msg = "添加土类名失败！";
                        }
                        break;
                    case EnumOperation.edit://编辑土类名
                        // Edit copies code, name and the parent SoilOrderID onto the stored
                        // record, which lets an edit move a group under a different order.
                        SoilGroupDto soilGroup = SoilGroupService.GetByID(dto);
                        if (soilGroup != null)
                        {
                            soilGroup.SoilGroupCode = dto.SoilGroupCode;
                            soilGroup.SoilGroupName = dto.SoilGroupName;
                            soilGroup.SoilOrderID = dto.SoilOrderID;
                            soilGroup.Operator = this.User.UserID.ToString();
                        }
                        if (SoilGroupService.Update(soilGroup))
                        {
                            Result.Code = 1;
                            Result.Msg = "ok";
                        }
                        else
                        {
                            Result.Code = -1;
                            Result.Msg = "编辑土类名失败！";
                        }
                        break;
                    case EnumOperation.del://删除土类名
                        if (dto != null)
                        {
                            // Delete passes the bound DTO, which the service needs to identify the
                            // row by its SoilGroupID.
                            dto.Operator = this.User.UserID.ToString();
                        }
                        if (SoilGroupService.Del(dto))
                        {
                            Result.Code = 1;
                            Result.Msg = "ok";
                        }
                        else
                        {
                            Result.Code = -1;
                            Result.Msg = "删除土类名失败！";
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                Result.Code = -1;
                Result.Msg = "操作失败！";
            }
            return Json(Result);
        }
        #endregion

        #region 土壤亚组
        /// <summary>
        /// 土壤亚组首页
        /// </summary>
        [AccountFilter]
        public ActionResult SoilSubGroupIndex()
        {
            return View();
        }
        /// <summary>
        /// 土壤亚组详情
        /// </summary>
        /// <param name="eo">操作标识</param>
        [AccountFilter]
        public ActionResult SoilSubGroupDetailIndex(EnumOperation eo, int SoilSubGroupID = 0)
        {
            ViewBag.Type = eo;
            if (eo == EnumOperation.edit || eo == EnumOperation.view)
            {
                // The SoilSubGroupID route value, default 0, is the only key used to load the
                // record; the record is passed to the view even if the lookup returned nothing.
                SoilSubGroupDto dto = new SoilSubGroupDto { SoilSubGroupID = SoilSubGroupID };
                SoilSubGroupDto soilSubGroup = SoilSubGroupService.GetByID(dto);
                return View(soilSubGroup);
            }
            else
            {
                return View();
            }
        }
        /// <summary>
        /// 获取土壤亚组列表
        /// </summary>
        public JsonResult PlantList(SoilSubGroupRequest query)
        {
            // Paging again comes from "rows" and "page", replacing any bound values.
            query.pageSize = Convert.ToInt32(Request["rows"]);
            query.pageIndex = Convert.ToInt32(Request["page"]);
            return Json(SoilSubGroupService.GetList(query));
        }
        /// <summary>
        /// 验证土壤亚组名称在数据库中是否已经存在
        /// </summary>
        public JsonResult ValidatePlantName(SoilSubGroupDto dto)
        {
            HttpResultModel Result = new HttpResultModel();
            List<SoilSubGroupDto> dtolist = SoilSubGroupService.GetListByName(dto);
            // The "eo" request value selects which duplicate rule applies, as in the other two
            // levels.
            EnumOperation eo = (EnumOperation)Convert.ToInt32(Request["eo"]);
            if (eo == EnumOperation.add)//验证亚类
            {
                if (dtolist != null && dtolist.Count() > 0)//通过SoilSubGroupName在数据库中已存在
                {
                    Result.Code = -1;
                    Result.Msg = "亚类名称已经存在";
                }
            }
            else if (eo == EnumOperation.edit)//验证编辑亚类
            {
                if (dtolist != null && dtolist.Count() > 0)
                {
                    // The edit rule excludes the subgroup's own ID, so only another subgroup with
                    // the same name triggers the message.
                    if (dtolist.Where(x => x.SoilSubGroupID != dto.SoilSubGroupID).Count() > 0)//通过SoilSubGroupName可以查询出结果，只是查询出来的结果和当前需要编辑的不是同一条数据
                    {
                        Result.Code = -1;
                        Result.Msg = "亚类名称已经存在";
                    }
                }
            }
            else
            {
                Result.Code = 1;
                Result.Msg = "ok";
            }
            return Json(Result);
        }
        /// <summary>
        /// 土壤亚组操作
        /// </summary>
        /// <param name="jsondata">亚组数据</param>
        /// <param name="eo">操作标识</param>
        public JsonResult PlantOp(string jsondata, EnumOperation eo)
        {

            // Unlike the other two operation endpoints, this one receives the record as a JSON
            // string and gets eo as a bound action parameter instead of reading Request["eo"].
            HttpResultModel Result = new HttpResultModel();
            try
            {
                SoilSubGroupDto dto = new SoilSubGroupDto();
                // Json.NET builds the DTO from jsondata, replacing the empty instance created
                // above. A null or malformed string throws inside the try and ends in the generic
                // failure reply.
                dto = JsonConvert.DeserializeObject<SoilSubGroupDto>(jsondata);
                switch (eo)
                {
                    case EnumOperation.add://添加植被
                        dto.Operator = this.User.UserID.ToString();
                        if (SoilSubGroupService.Add(dto))
                        {
                            Result.Code = 1;
                            Result.Msg = "ok";
                        }
                        else
                        {
                            Result.Code = -1;
                            Result.Msg = "添加植被失败！";
                        }
                        break;

                    case EnumOperation.edit://编辑植被
                        // Edit copies the parent SoilGroupID, subgroup code, name and SoilCode
                        // onto the stored record before updating it.
                        SoilSubGroupDto soilSubGroup = SoilSubGroupService.GetByID(dto);
                        if (soilSubGroup != null)
                        {
                            soilSubGroup.SoilGroupID = dto.SoilGroupID;
                            soilSubGroup.SoilSubGroupCode = dto.SoilSubGroupCode;
                            soilSubGroup.SoilSubGroupName = dto.SoilSubGroupName;
                            soilSubGroup.SoilCode = dto.SoilCode;
                            soilSubGroup.Operator = this.User.UserID.ToString();
                        }
                        if (SoilSubGroupService.Update(soilSubGroup))
                        {
                            Result.Code = 1;
                            Result.Msg = "ok";
                        }
                        else
                        {
                            Result.Code = -1;
                            Result.Msg = "编辑植被失败！";
                        }
                        break;
                    case EnumOperation.del://删除植被
                        if (dto != null)
                        {
                            // Delete stamps Operator on the deserialized DTO when it is not null,
                            // then passes it to the service as is.
                            dto.Operator = this.User.UserID.ToString();
                        }
                        if (SoilSubGroupService.Del(dto))
                        {
                            Result.Code = 1;
                            Result.Msg = "ok";
                        }
                        else
                        {
                            Result.Code = -1;
                            Result.Msg = "删除植被失败！";
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                Result.Code = -1;
                Result.Msg = "操作失败！";
            }
            return Json(Result);
        }
        #endregion
        /// <summary>
        /// 获取植被科目列表
        /// </summary>
        public List<SelectListItem> FDDList
        {
            // The list is rebuilt from PlantFamilyService on every read, so each access queries
            // the service again.
            get
            {
                List<PlantFamilyDto> FDDlist = PlantFamilyService.GetAll();
                List<SelectListItem> items = new List<SelectListItem>();
                // The placeholder entry has value "0", so a form posting 0 means nothing was
                // chosen.
                items.Add(new SelectListItem { Text = "请选择", Value = "0" });
                foreach (var item in FDDlist)
                {
                    // Each family becomes an option whose text is FamilyName and whose value is
                    // FamilyID as a string.
                    items.Add(new SelectListItem { Text = item.FamilyName, Value = item.FamilyID.ToString() });
                }
                return items;
            }
        }
        /// <summary>
        /// 获取土壤科目列表
        /// </summary>
        public JsonResult GetFamilyList()
        {
            List<SelectItem> selectItemList = new List<SelectItem>();
            List<SoilOrderDto> familylist = SoilOrderService.GetAll();
            // The placeholder has id 0 and is the only item marked selected, so the dropdown opens
            // on it.
            selectItemList.Add(new SelectItem { id = 0, text = "请选择", selected = true });
            // Each soil order is added in service order with its ID and name and selected set to
            // false.
            familylist.ForEach(x => { selectItemList.Add(new SelectItem { id = x.SoilOrderID, text = x.SoilOrderName, selected = false }); });
            return Json(selectItemList);
        }
        /// <summary>
        /// 根据科目ID获取土类名列表
        /// </summary>
        public JsonResult GetGeneraListByFamilyId(SoilGroupRequest query)
        {
            List<SelectItem> selectItemList = new List<SelectItem>();
            // The groups are filtered by whatever the bound SoilGroupRequest carries; the method
            // name and summary describe this as filtering by the parent order, and the result is
            // shaped the same way as GetFamilyList.
            List<SoilGroupDto> generalist = SoilGroupService.GetAllByFaminlyID(query);
            selectItemList.Add(new SelectItem { id = 0, text = "请选择", selected = true });
            generalist.ForEach(x => { selectItemList.Add(new SelectItem { id = x.SoilGroupID, text = x.SoilGroupName, selected = false }); });
            return Json(selectItemList);
        }

        /// <summary>
        /// 上传图片
        /// </summary>
        /// <param name="FileData">上传的文件</param>
        [HttpPost]
        public ActionResult UpLoadPlantImg(HttpPostedFileBase FileData)
        {
            string StrDay = "";//随机目录
            string Patch = "";//物理路径
            string Filename = "";//文件名
            string FullPatch = "";//完整路径
            try
            {
                // The extension is lowercased before the allow-list check, so ".PNG" passes while
                // a name with no extension yields "" and is rejected. A null FileData throws here
                // and is reported through the catch below.
                if (!new[] { ".jpg", ".jpeg", ".png", ".gif", ".bmp" }.Contains(Path.GetExtension(FileData.FileName).ToLower())) return Json(new { Code = -1, Msg = "请上传jpg、png、gif或bmp图片" });   //只收图片
                // The subfolder name under /UploadImgFiles comes from RandomHelper.Str_Char(2),
                // and the folder is created on disk the first time it is needed.
                StrDay = RandomHelper.Str_Char(2);
                Patch = "/UploadImgFiles/" + StrDay;
                if (!Directory.Exists(this.Server.MapPath(Patch))) Directory.CreateDirectory(this.Server.MapPath(Patch));
                // The name keeps a literal "{0}" that string.Format later replaces with a numeric
                // size code. For example, "guid_{0}.png" becomes "guid_" plus the OneFour value
                // plus ".png" for the first copy.
                Filename = Guid.NewGuid().ToString("D") + "_{0}" + Path.GetExtension(FileData.FileName);   //文件名
                int FileSize = FileData.ContentLength;                            //文件尺寸 
                System.IO.Stream iStream = FileData.InputStream;
                // FullPatch is the physical path of the name template, so each size below gets its
                // own file in the same folder.
                FullPatch = this.Server.MapPath(Patch + "/" + Filename);
                #region 生成不同尺寸图
                // Two scaled copies are written by ImageHelper.ZoomAuto with targets of 1024×768
                // and 150×150, both read from the same upload stream.
                ImageHelper.ZoomAuto(iStream, string.Format(FullPatch, EnumImgSize.OneFour.ToString("d")), 1024, 768);
                ImageHelper.ZoomAuto(iStream, string.Format(FullPatch, EnumImgSize.OneSix.ToString("d")), 150, 150);
                // The uploaded file itself is saved unchanged under the OneThree size code.
                FileData.SaveAs(string.Format(FullPatch, EnumImgSize.OneThree.ToString("d")));
                #endregion
            }
            catch (Exception ex)
            { return Json(new { Code = -1, Msg = "上传失败：" + ex.Message }); }
            // The reply returns the random folder name and the file name with "{0}" still in it,
            // leaving the client to fill in whichever size code it needs.
            return Json(new { Code = 1, Msg = "ok", filepath = StrDay, filename = Filename });
        }
        /// <summary>
        /// 删除图片
        /// </summary>
        public ActionResult DelImg(string p, string name)
        {
            // The reply carries Code 1 and echoes p back in Data.
            HttpResultModel Result = new HttpResultModel();
            try
            {
                Result.Code = 1;
                Result.Data = p;
            }
            catch
            {
                Result.Code = 1;
                Result.Msg = "删除失败";
            }
            return Json(Result);
        }

        #region 土壤样点管理
        /// <summary>
        /// 土壤样点管理首页
        /// </summary>
        [AccountFilter]
        public ActionResult SoilSampleIndex()
        {
            // The sample page is plain; its grid loads data through SoilSampleList.
            return View();
        }
        /// <summary>
        /// 获取土壤样点列表
        /// </summary>
        public JsonResult SoilSampleList(SoilSampleRequest query)
        {
            // Sample list paging uses the same "rows" and "page" keys, which overwrite the bound
            // values.
            query.pageSize = Convert.ToInt32(Request["rows"]);
            query.pageIndex = Convert.ToInt32(Request["page"]);
            // The service result is serialized as returned, and like the other lists it cannot be
            // fetched with GET.
            return Json(SoilSampleService.GetList(query));
        }
        #endregion
    }
}
