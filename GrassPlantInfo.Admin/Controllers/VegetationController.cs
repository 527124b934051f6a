/*
 * Serves the admin pages and JSON endpoints for a three-level plant catalogue: families, genera
 * within a family, and plants within a genus. Each level repeats one pattern: an index view whose
 * buttons depend on the signed-in user's role, a paged list, a detail view, a name-uniqueness
 * check and an add/update/delete endpoint that switches on an operation code. Dropdown endpoints
 * feed a family-then-genus selection, and an upload action writes resized image copies to disk.
 * The session entry "Login_Times_Session" holding a UserInfoDto is the state shared with
 * AccountFilterAttribute.
 */
using GrassPlantInfo.Admin.Common;
using GrassPlantInfo.Admin.Filter;
using GrassPlantInfo.Contract.DTO.Admin;
using GrassPlantInfo.Contract.DTO.Admin.Query;
using GrassPlantInfo.Contract.Enum;
using GrassPlantInfo.Model;
using GrassPlantInfo.Service;
using GrassPlantInfo.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace GrassPlantInfo.Admin.Controllers
{
    public class VegetationController : BaseController
    {
        #region "植被科视图"
        [AccountFilter]
        public ActionResult PlantFamilyIndex()
        {
            UserInfoDto userInfo = Session["Login_Times_Session"] as UserInfoDto;
            // The session entry can be absent when ConfigInfo.IsAhthor is off, because
            // AccountFilter then lets requests through; the view still renders, just without
            // ViewData["btnDisplay"].
            if (userInfo != null)
            {
                // Button visibility is looked up by the request path together with the user's
                // role, so one view shows different buttons to different roles.
                ViewData["btnDisplay"] = ControlButtonService.GetButtonDisplay(Request.Path, RoleService.GetSingleByUserID(userInfo.UserID).RoleID);
            }
            return View();
        }

        public JsonResult PlantFamilyList(PlantFamilyRequest query)
        {
            // Paging comes from the raw "rows" (page size) and "page" (page index) request fields
            // and overwrites whatever model binding put in query; a missing field converts to 0,
            // while a non-numeric one throws FormatException.
            query.pageSize = Convert.ToInt32(Request["rows"]);
            query.pageIndex = Convert.ToInt32(Request["page"]);

            return Json(PlantFamilyService.GetList(query));
        }

        [AccountFilter]
        public ActionResult PlantFamilyDetailIndex(EnumOperation eo, int FamilyID = 0)
        {
            // ViewBag.Type tells the view which mode it is in; only Update and Detail load a
            // record, and Add renders with no model.
            ViewBag.Type = eo;
            if (eo == EnumOperation.Update || eo == EnumOperation.Detail)
            {
                PlantFamilyDto model = PlantFamilyService.GetByID(new PlantFamilyDto() { FamilyID = FamilyID });
                return View(model);
            }
            return View();
        }
        /// <summary>
        /// On Add any stored family with the same name is a conflict; on Update only matches with a
        /// different FamilyID count, so a record may keep its own name. Example: editing family 5
        /// named X passes when the only match is family 5, but fails if family 7 is also named X.
        /// When no conflict is found, Code and Msg keep whatever HttpResultModel starts with; only
        /// operation codes other than Add and Update set Code 1 explicitly.
        /// </summary>
        public JsonResult ValidatePlantFamilyName(PlantFamilyDto dto)
        {
            HttpResultModel result = new HttpResultModel();
            List<PlantFamilyDto> list = PlantFamilyService.GetListByName(dto);
            // The operation code is read from the "eo" request field rather than bound, and cast
            // to int to compare with EnumOperation values.
            var op = Convert.ToInt32(Request["eo"]);

            if (op == (int)EnumOperation.Add)
            {
                if (list != null && list.Count() > 0)
                {
                    result.Code = -1;
                    result.Msg = "植被科目名称已经存在";
                }
            }
            else if (op == (int)EnumOperation.Update)
            {
                if (list != null && list.Count() > 0)
                {
                    if (list.Where(x => x.FamilyID != dto.FamilyID).Count() > 0)
                    {
                        result.Code = -1;
                        result.Msg = "植被科目名称已经存在";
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
        /// Every branch stamps the operator from User.UserID before calling the service; a service
        /// result of false becomes Code -1 with a branch-specific message, and an "eo" value
        /// matching no case returns the result untouched.
        /// </summary>
        public JsonResult PlantFamilyOp(PlantFamilyDto dto)
        {
            HttpResultModel result = new HttpResultModel();
            var op = Convert.ToInt32(Request["eo"]);
            try
            {
                switch (op)
                {
                    case (int)EnumOperation.Add:
                        dto.Operator = User.UserID.ToString();
                        if (PlantFamilyService.Add(dto))
                        {
                            result.Code = 1;
                            result.Msg = "ok";
                        }
                        else
                        {
                            result.Code = -1;
                            result.Msg = "添加植被科目失败！";
                        }
                        break;
                    case (int)EnumOperation.Update:
                        // Update is read-modify-write: the stored record is loaded and only name,
                        // foreign name and feature are copied from the request, so stored fields
                        // the form does not post are kept.
                        PlantFamilyDto dtoTemp = PlantFamilyService.GetByID(dto);
                        if (dtoTemp != null)
                        {
                            dtoTemp.FamilyName = dto.FamilyName;
                            dtoTemp.FamilyFremdnessName = dto.FamilyFremdnessName;
                            dtoTemp.FamilyFeature = dto.FamilyFeature;
                            dtoTemp.Operator = User.UserID.ToString();
                        }
                        if (PlantFamilyService.Update(dtoTemp))
                        {
                            result.Code = 1;
                            result.Msg = "ok";
                        }
                        else
                        {
                            result.Code = -1;
                            result.Msg = "编辑植被科目失败！";
                        }
                        break;
                    case (int)EnumOperation.Del:
                        // Delete passes the bound DTO to the service as it arrived, with only the
                        // operator added.
                        if (dto != null)
                        {
                            dto.Operator = User.UserID.ToString();
                        }
                        if (PlantFamilyService.Del(dto))
                        {
                            result.Code = 1;
                            result.Msg = "ok";
                        }
                        else
                        {
                            result.Code = -1;
                            result.Msg = "删除植被科目失败！";
                        }
                        break;

                }

            }
            catch (Exception er)
            {
                // Every thrown error maps to one generic message; the exception text is not sent
                // to the client.
                result.Code = -1;
                result.Msg = "操作失败！";
            }
            return Json(result);
        }
        #endregion

        #region "植被属视图"
        [AccountFilter]
        public ActionResult PlantGeneraIndex()
        {
            UserInfoDto userInfo = Session["Login_Times_Session"] as UserInfoDto;
            if (userInfo != null)
            {
                ViewData["btnDisplay"] = ControlButtonService.GetButtonDisplay(Request.Path, RoleService.GetSingleByUserID(userInfo.UserID).RoleID);
            }
            return View();
        }

        public JsonResult PlantGeneraList(PlantGeneraRequest query)
        {
            // Same paging contract as PlantFamilyList: "rows" is the page size and "page" the page
            // index.
            query.pageSize = Convert.ToInt32(Request["rows"]);
            query.pageIndex = Convert.ToInt32(Request["page"]);

            return Json(PlantGeneraService.GetList(query));
        }
        [AccountFilter]
        public ActionResult PlantGeneraDetailIndex(EnumOperation eo, int GeneraID = 0)
        {
            ViewBag.Type = eo;
            if (eo == EnumOperation.Update || eo == EnumOperation.Detail)
            {
                PlantGeneraDto model = PlantGeneraService.GetByID(new PlantGeneraDto() { GeneraID = GeneraID });
                if (model != null)
                {
                    // The genus detail view also shows its family's name, looked up by the genus's
                    // FamilyID and written onto the genus DTO purely for display.
                    PlantFamilyDto modelFamily = PlantFamilyService.GetByID(new PlantFamilyDto() { FamilyID = model.FamilyID });
                    model.FamilyName = modelFamily.FamilyName;
                }
                return View(model);
            }
            return View();
        }
        public JsonResult ValidatePlantGeneraName(PlantGeneraDto dto)
        {
            HttpResultModel result = new HttpResultModel();
            List<PlantGeneraDto> list = PlantGeneraService.GetListByName(dto);
            var op = Convert.ToInt32(Request["eo"]);

            // Same uniqueness rules as families: any match blocks Add, and only matches with a
            // different GeneraID block Update.
            if (op == (int)EnumOperation.Add)
            {
                if (list != null && list.Count() > 0)
                {
                    result.Code = -1;
                    result.Msg = "植被属名已经存在";
                }
            }
            else if (op == (int)EnumOperation.Update)
            {
                if (list != null && list.Count() > 0)
                {
                    if (list.Where(x => x.GeneraID != dto.GeneraID).Count() > 0)
                    {
                        result.Code = -1;
                        result.Msg = "植被属名已经存在";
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
        public JsonResult PlantGeneraOp(PlantGeneraDto dto)
        {
            HttpResultModel result = new HttpResultModel();
            var op = Convert.ToInt32(Request["eo"]);
            try
            {
                switch (op)
                {
                    case (int)EnumOperation.Add:
                        dto.Operator = User.UserID.ToString();
                        if (PlantGeneraService.Add(dto))
                        {
                            result.Code = 1;
                            result.Msg = "ok";
                        }
                        else
                        {
                            result.Code = -1;
                            result.Msg = "添加植被属名失败！";
                        }
                        break;
                    case (int)EnumOperation.Update:
                        // Only name, foreign name and feature are copied from the request;
                        // FamilyID is not, so an edit keeps the genus under its stored family.
                        PlantGeneraDto dtoTemp = PlantGeneraService.GetByID(dto);
                        if (dtoTemp != null)
                        {
                            dtoTemp.GeneraName = dto.GeneraName;
                            dtoTemp.GeneraFremdnessName = dto.GeneraFremdnessName;
                            dtoTemp.GeneraFeature = dto.GeneraFeature;
                            dtoTemp.Operator = User.UserID.ToString();
                        }

                        if (PlantGeneraService.Update(dtoTemp))
                        {
                            result.Code = 1;
                            result.Msg = "ok";
                        }
                        else
                        {
                            result.Code = -1;
                            result.Msg = "编辑植被属名失败！";
                        }
                        break;
                    case (int)EnumOperation.Del:
                        if (dto != null)
                        {
                            dto.Operator = User.UserID.ToString();
                        }
                        if (PlantGeneraService.Del(dto))
                        {
                            result.Code = 1;
                            result.Msg = "ok";
                        }
                        else
                        {
                            result.Code = -1;
                            result.Msg = "删除植被属名失败！";
                        }
                        break;

                }

            }
            catch (Exception er)
            {
                result.Code = -1;
                result.Msg = "操作失败！";
            }
            return Json(result);
        }
        #endregion

        #region "植被视图"
        [AccountFilter]
        public ActionResult PlantIndex()
        {
            UserInfoDto userInfo = Session["Login_Times_Session"] as UserInfoDto;
            if (userInfo != null)
            {
                // Same role-based button lookup as the family and genus index views.
                ViewData["btnDisplay"] = ControlButtonService.GetButtonDisplay(Request.Path, RoleService.GetSingleByUserID(userInfo.UserID).RoleID);
            }
            return View();
        }
        [AccountFilter]
        public ActionResult PlantDetailIndex(EnumOperation eo, int PlantID = 0)
        {
            ViewBag.Type = eo;
            // Plants follow the same mode rule: only Update and Detail load the stored record by
            // PlantID.
            if (eo == EnumOperation.Update || eo == EnumOperation.Detail)
            {
                PlantDto model = PlantService.GetByID(new PlantDto() { PlantID = PlantID });
             
                return View(model);
            }
            return View();
        }
        public JsonResult PlantList(PlantRequest query)
        {
            query.pageSize = Convert.ToInt32(Request["rows"]);
            query.pageIndex = Convert.ToInt32(Request["page"]);

            // Paging is taken from the "rows" and "page" request fields, exactly as in the family
            // and genus lists.
            return Json(PlantService.GetList(query));
        }
        public JsonResult ValidatePlantName(PlantDto dto)
        {
            HttpResultModel result = new HttpResultModel();
            List<PlantDto> list = PlantService.GetListByName(dto);
            var op = Convert.ToInt32(Request["eo"]);

            if (op == (int)EnumOperation.Add)
            {
                if (list != null && list.Count() > 0)
                {
                    result.Code = -1;
                    result.Msg = "植被名称已经存在";
                }
            }
            else if (op == (int)EnumOperation.Update)
            {
                if (list != null && list.Count() > 0)
                {
                    // Plant names follow the same rule: on Update a match counts only if its
                    // PlantID differs from the edited plant.
                    if (list.Where(x => x.PlantID != dto.PlantID).Count() > 0)
                    {
                        result.Code = -1;
                        result.Msg = "植被名称已经存在";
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

        //植被编辑，添加，删除
        public JsonResult PlantOp(string jsondata, EnumOperation eo)
        {
            // Unlike the family and genus endpoints, the plant arrives as a JSON string in
            // jsondata and the operation as a bound parameter; a malformed string makes
            // DeserializeObject throw, which lands in the catch below.
            HttpResultModel result = new HttpResultModel();
            try
            {
                PlantDto item = new PlantDto();
                item = Newtonsoft.Json.JsonConvert.DeserializeObject<PlantDto>(jsondata);
               
                switch (eo)
                {
                    case EnumOperation.Add:
                        item.Operator = User.UserID.ToString();
                        if (PlantService.Add(item))
                        {
                            result.Code = 1;
                            result.Msg = "ok";
                        }
                        else
                        {
                            result.Code = -1;
                            result.Msg = "添加植被失败！";
                        }
                        break;
                    case EnumOperation.Update:
                        // Update copies genus link, names, feature, distribution, feed value,
                        // foreign name and image list onto the stored record, so ImgList is
                        // replaced wholesale by the client's list.
                        PlantDto tempitem = PlantService.GetByID(item);
                        if (tempitem != null)
                        {
                            tempitem.GeneraID = item.GeneraID;
                            tempitem.PlantName = item.PlantName;
                            tempitem.PlantOtherName = item.PlantOtherName;
                            tempitem.PlantFeature = item.PlantFeature;
                            tempitem.Distribution = item.Distribution;
                            tempitem.FeedValue = item.FeedValue;
                            tempitem.PlantFremdnessName = item.PlantFremdnessName;
                            tempitem.ImgList = item.ImgList;
                            tempitem.Operator = User.UserID.ToString();
                        }
                        if (PlantService.Update(tempitem))
                        {
                            result.Code = 1;
                            result.Msg = "ok";
                        }
                        else
                        {
                            result.Code = -1;
                            result.Msg = "编辑植被失败！";
                        }
                        break;
                    case EnumOperation.Del:
                        // Delete sends the deserialized plant to the service, stamped only with
                        // the operator.
                        if (item != null)
                        {
                            item.Operator = User.UserID.ToString();
                        }
                        if (PlantService.Del(item))
                        {
                            result.Code = 1;
                            result.Msg = "ok";
                        }
                        else
                        {
                            result.Code = -1;
                            result.Msg = "删除植被失败！";
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                result.Code = -1;
                result.Msg = "操作失败！";
            }

            return Json(result);
        }
        #endregion
        //package selectItem
        public List<SelectListItem> FDDList
        {
            get
            {
                List<PlantFamilyDto> list = PlantFamilyService.GetAll();
                List<SelectListItem> result = new List<SelectListItem>();
                // The first entry, "请选择" with value "0", is a placeholder, so a posted 0 means no
                // family was chosen; real families follow in service order.
                result.Add(new SelectListItem() { Text = "请选择", Value = "0" });
                foreach (PlantFamilyDto item in list)
                {
                    result.Add(new SelectListItem() { Text = item.FamilyName, Value = item.FamilyID.ToString() });
                }
                return result;
            }
        }
        //获取植被科信息
        public JsonResult GetFamilyList()
        { 
            // Produces the same placeholder-first list as FDDList, but as JSON items with the
            // placeholder marked selected, for a client-side dropdown.
            List<SelectItem> selectItemList = new List<SelectItem>();
            List<PlantFamilyDto> list = PlantFamilyService.GetAll(); 
            selectItemList.Add(new SelectItem() { id = 0, text = "请选择", selected = true });
            list.ForEach(x =>
            {
                selectItemList.Add(new SelectItem() { id = x.FamilyID, text = x.FamilyName, selected = false });
            });
            return Json(selectItemList);
        }
        //获取植被科下的植被属
        public JsonResult GetGeneraListByFamilyId(PlantGeneraRequest query)
        {
            List<SelectItem> selectItemList = new List<SelectItem>();
            // Second step of the family-then-genus cascade: the client picks a family from
            // GetFamilyList and sends it in query to get only that family's genera, again behind a
            // selected placeholder with id 0.
            List<PlantGeneraDto> list = PlantGeneraService.GetAllByFaminlyID(query);
            selectItemList.Add(new SelectItem() { id = 0, text = "请选择", selected = true });
            list.ForEach(x =>
            {
                selectItemList.Add(new SelectItem() { id = x.GeneraID, text = x.GeneraName, selected = false });
            });
            return Json(selectItemList);
        }
        #region "图片上传功能"
        //上传图片
        [HttpPost]
        public ActionResult UpLoadPlantImg(HttpPostedFileBase FileData)
        {
            // These are declared outside the try so that the success response after it can return
            // tempDir and the file-name template.
            string tempDir = "";
            string tempDirImg = "";
            string fileNameTemplate = "";
            string tempImgPreviewTemplate = "";
            try
            {
                //只收图片
                if (!new[] { ".jpg", ".jpeg", ".png", ".gif", ".bmp" }.Contains(Path.GetExtension(FileData.FileName).ToLower())) return Json(new { code = -1, msg = "请上传jpg、png、gif或bmp图片" });
                // A two-character value from RandomHelper.Str_Char names a subfolder under
                // /UploadImgFiles, created on first use, which spreads uploads across folders.
                tempDir = RandomHelper.Str_Char(2);
                tempDirImg = "/UploadImgFiles/" + tempDir;
                if (!Directory.Exists(Server.MapPath(tempDirImg)))
                {
                    Directory.CreateDirectory(Server.MapPath(tempDirImg));
                }

                // The name is "{guid}_{0}{ext}"; the {0} slot later takes a size variant, so all
                // copies of one upload share a GUID and differ only by suffix. The response
                // returns tempDir and this template so the client can rebuild each copy's path.
                fileNameTemplate = Guid.NewGuid().ToString("D") + "_{0}" + Path.GetExtension(FileData.FileName);//将要上传的文件

                var length = FileData.ContentLength;
                var inputStream = FileData.InputStream;
                // The template is mapped to a physical path before formatting; each EnumImgSize
                // value is formatted with "d", which yields the member's numeric value rather than
                // its name. Origin gets a copy bounded to 1024×768, Preview one bounded to
                // 150×150, both via ImageHelper.ZoomAuto from the same input stream, and the
                // uploaded file is saved as-is under the Small suffix.
                tempImgPreviewTemplate = Server.MapPath(tempDirImg + "/" + fileNameTemplate);

                //临时图预览大图
                ImageHelper.ZoomAuto(inputStream,
                    string.Format(tempImgPreviewTemplate, EnumImgSize.Origin.ToString("d")),
                    1024, 768, null, null);

                //临时图预览小图
                ImageHelper.ZoomAuto(inputStream,
                    string.Format(tempImgPreviewTemplate, EnumImgSize.Preview.ToString("d")),
                    150, 150, null, null);

                //保存原始图片
                FileData.SaveAs(string.Format(tempImgPreviewTemplate, EnumImgSize.Small.ToString("d")));
            }
            catch (Exception er)
            {
                // Upload failures return the exception message to the client, unlike the Op
                // endpoints, which hide it.
                return Json(new { code = -1, msg = "上传失败：" + er.Message });
            }

            //json 返回
            return Json(new { code = 1, msg = "ok", tempDir = tempDir, newFileNamePath = fileNameTemplate });
        }
        /// <summary>
        /// Echoes the p argument back in Data with Code 1.
        /// </summary>
        public ActionResult DelImg(string p, string name)
        {
            HttpResultModel result = new HttpResultModel();
            try
            {
                result.Code = 1;
                result.Data = p;
            }
            catch
            {
                result.Code = 1;
                result.Msg = "删除失败";

            }
            return Json(result);
        }
        #endregion

    }
}
