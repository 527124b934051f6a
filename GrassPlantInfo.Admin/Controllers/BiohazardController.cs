/*
 * Serves the admin pages and JSON endpoints for a taxonomy of orders (目), families (科), genera (属)
 * and biohazard records (生物灾害). Each of the four areas follows the same pattern. An index page
 * sets button visibility from the logged-in user's role. A paged list action feeds a grid. A
 * detail page loads a record for edit or view. A name check runs before saving, and one save
 * action dispatches add, edit or delete on an EnumOperation value. The last region turns the
 * order, family and genus lists into select items so the biohazard editor can pick an order, then
 * its families, then their genera.
 */
using GrassPlantInfo.Admin.Common;
using GrassPlantInfo.Admin.Filter;
using GrassPlantInfo.Contract.DTO.Admin;
using GrassPlantInfo.Contract.DTO.Admin.Query;
using GrassPlantInfo.Contract.Enum;
using GrassPlantInfo.Service;
using GrassPlantInfo.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace GrassPlantInfo.Admin.Controllers
{
    /// <summary>
    /// All data access goes through the OrderService, FamilyService, GenusService,
    /// BiohazardService, RoleService and ControlButtonService members. Each JSON save action
    /// reports its outcome through HttpResultModel: Code 1 with "ok" means success, and Code -1
    /// with a message means failure.
    /// </summary>
    public class BiohazardController : BaseController
    {
        #region 目列表
        /// <summary>
        /// AccountFilter runs before this action and the other page actions marked with it.
        /// </summary>
        [AccountFilter()]
        public ActionResult OrderIndex()
        {
            //当前菜单按钮显示设置
            var userModel = Session["Login_Times_Session"] as UserInfoDto;
            // Button visibility depends on two things: the request path, which identifies the menu
            // page, and the role ID found for the user stored under "Login_Times_Session". When
            // that session entry is missing or is not a UserInfoDto, ViewData["btnDisplay"] is
            // never set, so the view must cope without it.
            if (userModel != null) ViewData["btnDisplay"] = ControlButtonService.GetButtonDisplay(Request.Path, RoleService.GetSingleByUserID(userModel.UserID).RoleID);
            return View();
        }

        /// <summary>
        /// The grid posts its page size as "rows" and its page number as "page". For example,
        /// rows=20 and page=3 gives pageSize 20 and pageIndex 3 on the query before it reaches
        /// OrderService.GetList.
        /// </summary>
        public JsonResult OrderList(OrderRequest query)
        {
            // Convert.ToInt32 returns 0 for a missing value (null) and throws FormatException for
            // non-numeric text. Either way, the service receives whatever results.
            query.pageSize = Convert.ToInt32(Request["rows"]);
            query.pageIndex = Convert.ToInt32(Request["page"]);
            return Json(OrderService.GetList(query));
        }
        /// <summary>
        /// 编辑目页面
        /// </summary>
        /// <param name="eo">编辑类型</param> 
        /// <param name="OrderID">目ID</param> 
        [AccountFilter]
        public ActionResult OrderDetailIndex(EnumOperation eo, int OrderID = 0)
        {
            // The view reads ViewBag.Type to decide whether it shows an empty add form, an
            // editable record or a read-only record.
            ViewBag.Type = eo;
            // Only Edit and Details load a record. For Add, and any other value, the view is
            // rendered with no model.
            if (eo == EnumOperation.Edit || eo == EnumOperation.Details)
            {
                OrderDto model = OrderService.GetByID(new OrderDto() { OrderId = OrderID });
                return View(model);
            }

            return View();
        }

        /// <summary>
        /// Checks a proposed order name against existing orders before saving. Under Add, any order
        /// with the same name is a conflict. Under Edit, only a same-named order with a different
        /// OrderId counts. When there is no conflict under Add or Edit, the result keeps whatever
        /// HttpResultModel's constructor set.
        /// </summary>
        public JsonResult ValidateOrderName(OrderDto dto)
        {
            var result = new HttpResultModel();
            var sameName = OrderService.GetListByName(dto);

            // The operation arrives as a separate "eo" request value, not as a bound parameter. A
            // missing value converts to 0 and is then cast to whichever EnumOperation member has
            // value 0.
            var eo = (EnumOperation)Convert.ToInt32(Request["eo"]);
            if (eo == EnumOperation.Add)
            {
                if (sameName != null && sameName.Count() > 0)
                {
                    result.Code = -1;
                    result.Msg = "目名称已经存在";
                }
            }
            else if (eo == EnumOperation.Edit)
            {
                if (sameName != null && sameName.Count() > 0)
                {
                    // Excluding the record's own ID lets an order keep its current name. Example:
                    // editing OrderId 5 where the lookup returns only ID 5 raises no error, but a
                    // lookup returning IDs 5 and 8 does.
                    if (sameName.Where(x => x.OrderId != dto.OrderId).Count() > 0)
                    {
                        result.Code = -1;
                        result.Msg = "目名称已经存在";
                    }
                }
            }
            else
            {
                // Any operation other than Add or Edit is always reported as valid.
                result.Code = 1;
                result.Msg = "ok";
            }
            return Json(result);
        }
        /// <summary>
        /// Performs an add, edit or delete for one order, chosen by the "eo" request value. An eo
        /// with no matching case, such as Details, leaves the result untouched.
        /// </summary>
        public JsonResult OrderDto(OrderDto dto)
        {
            var result = new HttpResultModel();
            var eo = (EnumOperation)Convert.ToInt32(Request["eo"]);
            try
            {
                switch (eo)
                {
                    case EnumOperation.Add:
                        // A false return from the service becomes Code -1 with an add-failed
                        // message. An exception from any branch is caught below instead.
                        if (OrderService.Add(dto))
                        {
                            result.Code = 1;
                            result.Msg = "ok";
                        }
                        else
                        {
                            result.Code = -1;
                            result.Msg = "添加目失败！";
                        }
                        break;
                    case EnumOperation.Edit:
                        var stored = OrderService.GetByID(dto);
                        if (stored != null)
                        {
                            stored.OrderName = dto.OrderName;
                        }
                        // Success of an edit depends only on the boolean OrderService.Update
                        // returns for the posted dto.
                        if (OrderService.Update(dto))
                        {
                            result.Code = 1;
                            result.Msg = "ok";
                        }
                        else
                        {
                            result.Code = -1;
                            result.Msg = "编辑目失败！";
                        }
                        break;
                    case EnumOperation.Delete:
                        if (OrderService.Del(dto))
                        {
                            result.Code = 1;
                            result.Msg = "ok";
                        }
                        else
                        {
                            result.Code = -1;
                            result.Msg = "删除目失败！";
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
        #endregion

        #region 科列表
        [AccountFilter()]
        public ActionResult FamilyIndex()
        {
            //当前菜单按钮显示设置
            var userModel = Session["Login_Times_Session"] as UserInfoDto;
            if (userModel != null) ViewData["btnDisplay"] = ControlButtonService.GetButtonDisplay(Request.Path, RoleService.GetSingleByUserID(userModel.UserID).RoleID);
            return View();
        }

        /// <summary>
        /// Reads the same "rows" and "page" grid values as OrderList and passes them to
        /// FamilyService.GetList.
        /// </summary>
        public JsonResult FamilyList(FamilyRequest query)
        {
            query.pageSize = Convert.ToInt32(Request["rows"]);
            query.pageIndex = Convert.ToInt32(Request["page"]);
            return Json(FamilyService.GetList(query));
        }
        /// <summary>
        /// 编辑科页面
        /// </summary>
        /// <param name="eo">编辑类型</param> 
        /// <param name="FamilyID">科ID</param> 
        [AccountFilter]
        public ActionResult FamilyDetailIndex(EnumOperation eo, int FamilyID = 0)
        {
            ViewBag.Type = eo;
            if (eo == EnumOperation.Edit || eo == EnumOperation.Details)
            {
                FamilyDto model = FamilyService.GetByID(new FamilyDto() { FamilyId = FamilyID });
                return View(model);
            }

            return View();
        }

        /// <summary>
        /// Applies the same rules as ValidateOrderName to family names. For Edit, a match is
        /// ignored when its FamilyId equals the one being edited.
        /// </summary>
        public JsonResult ValidateFamilyName(FamilyDto dto)
        {
            var result = new HttpResultModel();
            var sameName = FamilyService.GetListByName(dto);

            var eo = (EnumOperation)Convert.ToInt32(Request["eo"]);
            if (eo == EnumOperation.Add)
            {
                if (sameName != null && sameName.Count() > 0)
                {
                    result.Code = -1;
                    result.Msg = "科名已经存在";
                }
            }
            else if (eo == EnumOperation.Edit)
            {
                if (sameName != null && sameName.Count() > 0)
                {
                    // A family may keep its own name, but not take one already held by another
                    // family.
                    if (sameName.Where(x => x.FamilyId != dto.FamilyId).Count() > 0)
                    {
                        result.Code = -1;
                        result.Msg = "科名已经存在";
                    }
                }
            }
            else
            {
                result.Code = 1;
                result.Msg = "ok";
            }
            return Json(result);
        }
        /// <summary>
        /// Same add, edit and delete dispatch as the order save, driven by Request["eo"] and backed
        /// by FamilyService.
        /// </summary>
        public JsonResult FamilyDto(FamilyDto dto)
        {
            var result = new HttpResultModel();
            var eo = (EnumOperation)Convert.ToInt32(Request["eo"]);
            try
            {
                switch (eo)
                {
                    case EnumOperation.Add:
                        if (FamilyService.Add(dto))
                        {
                            result.Code = 1;
                            result.Msg = "ok";
                        }
                        else
                        {
                            result.Code = -1;
                            result.Msg = "添加科失败！";
                        }
                        break;
                    case EnumOperation.Edit:
                        var stored = FamilyService.GetByID(dto);
                        if (stored != null)
                        {
                            stored.FamilyName = dto.FamilyName;
                        }
                        // The Update result alone sets Code 1 or -1 for an edit.
                        if (FamilyService.Update(dto))
                        {
                            result.Code = 1;
                            result.Msg = "ok";
                        }
                        else
                        {
                            result.Code = -1;
                            result.Msg = "编辑科失败！";
                        }
                        break;
                    case EnumOperation.Delete:
                        if (FamilyService.Del(dto))
                        {
                            result.Code = 1;
                            result.Msg = "ok";
                        }
                        else
                        {
                            result.Code = -1;
                            result.Msg = "删除科失败！";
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
        #endregion

        #region 属列表
        [AccountFilter()]
        public ActionResult GenusIndex()
        {
            //当前菜单按钮显示设置
            var userModel = Session["Login_Times_Session"] as UserInfoDto;
            if (userModel != null) ViewData["btnDisplay"] = ControlButtonService.GetButtonDisplay(Request.Path, RoleService.GetSingleByUserID(userModel.UserID).RoleID);
            return View();
        }

        /// <summary>
        /// Genus grid paging, taken from the "rows" and "page" request values as in the other list
        /// actions.
        /// </summary>
        public JsonResult GenusList(GenusRequest query)
        {
            query.pageSize = Convert.ToInt32(Request["rows"]);
            query.pageIndex = Convert.ToInt32(Request["page"]);
            return Json(GenusService.GetList(query));
        }
        /// <summary>
        /// 编辑属页面
        /// </summary>
        /// <param name="eo">编辑类型</param> 
        /// <param name="GenusID">属ID</param> 
        [AccountFilter]
        public ActionResult GenusDetailIndex(EnumOperation eo, int GenusID = 0)
        {
            ViewBag.Type = eo;
            if (eo == EnumOperation.Edit || eo == EnumOperation.Details)
            {
                GenusDto model = GenusService.GetByID(new GenusDto() { GenusId = GenusID });
                return View(model);
            }

            return View();
        }

        /// <summary>
        /// Reached under the action name "ValidateName", because only the biohazard overload below
        /// is renamed. Uses the same duplicate rules as the order and family checks, comparing
        /// GenusId under Edit.
        /// </summary>
        public JsonResult ValidateName(GenusDto dto)
        {
            var result = new HttpResultModel();
            var sameName = GenusService.GetListByName(dto);

            var eo = (EnumOperation)Convert.ToInt32(Request["eo"]);
            if (eo == EnumOperation.Add)
            {
                if (sameName != null && sameName.Count() > 0)
                {
                    result.Code = -1;
                    result.Msg = "属名称已经存在";
                }
            }
            else if (eo == EnumOperation.Edit)
            {
                if (sameName != null && sameName.Count() > 0)
                {
                    // Same-named genera other than the one being edited make the name invalid.
                    if (sameName.Where(x => x.GenusId != dto.GenusId).Count() > 0)
                    {
                        result.Code = -1;
                        result.Msg = "属名称已经存在";
                    }
                }
            }
            else
            {
                result.Code = 1;
                result.Msg = "ok";
            }
            return Json(result);
        }
        /// <summary>
        /// Add, edit and delete dispatch for genera. The outcome comes from the boolean each
        /// GenusService call returns.
        /// </summary>
        public JsonResult GenusDto(GenusDto dto)
        {
            var result = new HttpResultModel();
            var eo = (EnumOperation)Convert.ToInt32(Request["eo"]);
            try
            {
                switch (eo)
                {
                    case EnumOperation.Add:
                        if (GenusService.Add(dto))
                        {
                            result.Code = 1;
                            result.Msg = "ok";
                        }
                        else
                        {
                            result.Code = -1;
                            result.Msg = "添加属失败！";
                        }
                        break;
                    case EnumOperation.Edit:
                        var stored = GenusService.GetByID(dto);
                        if (stored != null)
                        {
                            stored.GenusName = dto.GenusName;
                        }
                        // The edit succeeds or fails on the boolean from GenusService.Update(dto).
                        if (GenusService.Update(dto))
                        {
                            result.Code = 1;
                            result.Msg = "ok";
                        }
                        else
                        {
                            result.Code = -1;
                            result.Msg = "编辑属失败！";
                        }
                        break;
                    case EnumOperation.Delete:
                        if (GenusService.Del(dto))
                        {
                            result.Code = 1;
                            result.Msg = "ok";
                        }
                        else
                        {
                            result.Code = -1;
                            result.Msg = "删除属失败！";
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
        #endregion
        #region 生物灾害列表

        [AccountFilter()]
        public ActionResult BiohazardIndex()
        {
            //当前菜单按钮显示设置
            var userModel = Session["Login_Times_Session"] as UserInfoDto;
            // Biohazard index page. It uses the same path-and-role button lookup as the other
            // index pages.
            if (userModel != null) ViewData["btnDisplay"] = ControlButtonService.GetButtonDisplay(Request.Path, RoleService.GetSingleByUserID(userModel.UserID).RoleID);
            return View();
        }

        /// <summary>
        /// 编辑生物灾害页面
        /// </summary>
        /// <param name="eo">编辑类型</param> 
        /// <param name="BioId">生物灾害ID</param> 
        [AccountFilter]
        public ActionResult BioDetailIndex(EnumOperation eo, int BioId = 0)
        {
            ViewBag.Type = eo;
            if (eo == EnumOperation.Edit || eo == EnumOperation.Details)
            {
                BiohazardDto model = BiohazardService.GetByID(new BiohazardDto() { BioId = BioId });
                return View(model);
            }
            return View();
        }

        /// <summary>
        /// Paged biohazard list for the grid, reading "rows" and "page" like the other list
        /// actions.
        /// </summary>
        public JsonResult BioList(BiohazardRequest query)
        {
            query.pageSize = Convert.ToInt32(Request["rows"]);
            query.pageIndex = Convert.ToInt32(Request["page"]);
            return Json(BiohazardService.GetList(query));
        }

        /// <summary>
        /// This method shares the C# name ValidateName with the genus check. Without a distinct
        /// action name, MVC would match both overloads for "ValidateName" and report an ambiguous
        /// action. ActionName exposes this one as "ValidateBioName".
        /// </summary>
        [ActionName("ValidateBioName")]
        public JsonResult ValidateName(BiohazardDto dto)
        {
            var result = new HttpResultModel();
            var sameName = BiohazardService.GetListByName(dto);

            var eo = (EnumOperation)Convert.ToInt32(Request["eo"]);
            if (eo == EnumOperation.Add)
            {
                if (sameName != null && sameName.Count() > 0)
                {
                    result.Code = -1;
                    result.Msg = "生物灾害名称已经存在";
                }
            }
            else if (eo == EnumOperation.Edit)
            {
                if (sameName != null && sameName.Count() > 0)
                {
                    // Under Edit, a same-named biohazard is a conflict only when its BioId differs
                    // from the edited one.
                    if (sameName.Where(x => x.BioId != dto.BioId).Count() > 0)
                    {
                        result.Code = -1;
                        result.Msg = "生物灾害名称已经存在";
                    }
                }
            }
            else
            {
                result.Code = 1;
                result.Msg = "ok";
            }
            return Json(result);
        }
        /// <summary>
        /// Unlike the other save actions, the record is posted as a JSON string, and eo is bound as
        /// a parameter instead of being read from Request["eo"]. Malformed JSON throws inside the
        /// try, so it is reported as the generic failure.
        /// </summary>
        public JsonResult BiohazardOp(string jsondata, EnumOperation eo)
        {
            var result = new HttpResultModel();
            try
            {
                BiohazardDto dto = new BiohazardDto();
                // Newtonsoft.Json maps the posted JSON onto BiohazardDto by property name,
                // including the order, family and genus IDs chosen from the cascading select
                // lists.
                dto = Newtonsoft.Json.JsonConvert.DeserializeObject<BiohazardDto>(jsondata);

                switch (eo)
                {
                    case EnumOperation.Add:
                        if (BiohazardService.Add(dto))
                        {
                            result.Code = 1;
                            result.Msg = "ok";
                        }
                        else
                        {
                            result.Code = -1;
                            result.Msg = "添加生物灾害失败！";
                        }
                        break;
                    case EnumOperation.Edit:
                        // The stored record is looked up with the deserialized dto, which must
                        // carry the BioId being edited.
                        var stored = BiohazardService.GetByID(dto);
                        if (stored != null)
                        {
                            stored.BioId = dto.BioId;
                            stored.OrderId = dto.OrderId;
                            stored.FamilyId = dto.FamilyId;
                            stored.GenusId = dto.GenusId;
                            stored.BioName = dto.BioName;
                            stored.BioAlias = dto.BioAlias;
                            stored.BioLatinName = dto.BioLatinName;
                            stored.Feature = dto.Feature;
                            stored.Distribution = dto.Distribution;
                            stored.FeaturePic = dto.FeaturePic;
                            stored.DistributionMap = dto.DistributionMap;
                        }
                        // As in the other edit branches, the returned boolean alone decides Code 1
                        // or -1.
                        if (BiohazardService.Update(dto))
                        {
                            result.Code = 1;
                            result.Msg = "ok";
                        }
                        else
                        {
                            result.Code = -1;
                            result.Msg = "编辑生物灾害失败！";
                        }
                        break;
                    case EnumOperation.Delete:
                        // Deletion passes the whole deserialized dto to BiohazardService.Del, and
                        // the returned boolean decides the result.
                        if (BiohazardService.Del(dto))
                        {
                            result.Code = 1;
                            result.Msg = "ok";
                        }
                        else
                        {
                            result.Code = -1;
                            result.Msg = "删除生物灾害失败！";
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
        #endregion

        #region 获取生物灾害相关属性选择列表(目、科、属)

        /// <summary>
        /// Builds the order options for a select box. A placeholder with id 0 and text "请选择" comes
        /// first and is marked selected, followed by one unselected item per order. Three orders
        /// therefore yield four items, and id 0 means nothing was chosen.
        /// </summary>
        public JsonResult GetOrderList()
        {
            List<SelectItem> selectItemList = new List<SelectItem>();
            List<OrderDto> dtoOrderList = OrderService.GetAll();
            selectItemList.Add(new SelectItem { id = 0, text = "请选择", selected = true });
            dtoOrderList.ForEach(x =>
            {
                selectItemList.Add(new SelectItem { id = x.OrderId, text = x.OrderName, selected = false });
            });
            // Without JsonRequestBehavior.AllowGet, MVC refuses to return this JSON to a GET
            // request, so callers must use POST.
            return Json(selectItemList);
        }

        /// <summary>
        /// Lists every family, not only those under one order, behind the same id 0 placeholder.
        /// Like GetOrderList, it answers POST only.
        /// </summary>
        public JsonResult GetFamilyList()
        {
            List<SelectItem> selectItemList = new List<SelectItem>();
            List<FamilyDto> dtoFamilyList = FamilyService.GetAll();
            selectItemList.Add(new SelectItem { id = 0, text = "请选择", selected = true });
            dtoFamilyList.ForEach(x =>
            {
                selectItemList.Add(new SelectItem { id = x.FamilyId, text = x.FamilyName, selected = false });
            });
            return Json(selectItemList);
        }
        /// <summary>
        /// Returns the families for the order whose ID is pId, which is the second step of the
        /// order-family-genus cascade. With pId 0, the placeholder value, the result depends on
        /// what FamilyService.GetAllByOrderID returns for 0.
        /// </summary>
        public JsonResult GetFamilyListByOrderId(int pId)
        {
            List<SelectItem> selectItemList = new List<SelectItem>();
            List<FamilyDto> dtoFamilyList = FamilyService.GetAllByOrderID(pId);
            selectItemList.Add(new SelectItem { id = 0, text = "请选择", selected = true });
            dtoFamilyList.ForEach(x =>
            {
                selectItemList.Add(new SelectItem { id = x.FamilyId, text = x.FamilyName, selected = false });
            });
            // AllowGet lets this cascade step be fetched with a GET request.
            return Json(selectItemList, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Third step of the cascade: returns the genera of the family given as Id, led by the same
        /// "请选择" placeholder with id 0.
        /// </summary>
        public JsonResult GetGenusListByFamilyId(int Id)
        {
            List<SelectItem> selectItemList = new List<SelectItem>();
            List<GenusDto> dtoGenusList = GenusService.GetAllByFamilyID(Id);
            selectItemList.Add(new SelectItem { id = 0, text = "请选择", selected = true });
            // ForEach needs a non-null list, so GenusService.GetAllByFamilyID must return an empty
            // list rather than null when the family has no genera.
            dtoGenusList.ForEach(x =>
            {
                selectItemList.Add(new SelectItem { id = x.GenusId, text = x.GenusName, selected = false });
            });
            return Json(selectItemList, JsonRequestBehavior.AllowGet);
        }
        #endregion
    }
}
