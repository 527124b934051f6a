/*
 * Serves the admin menu-item (function) screens: a page action, a JSON listing shaped for a tree
 * grid, a create/edit endpoint and a delete endpoint, all backed by FunctionService. Create and
 * edit read extra form fields (eo, pLevel, IsValid) straight from Request rather than from bound
 * parameters. Both take the operator ID from the UserInfoDto that the login controller stores
 * under the Login_Times_Session key. Results go back as HttpResultModel or
 * SuccessResult/ErrorResult JSON, with a code and a message rather than an HTTP status code.
 */
using GrassPlantInfo.CommonTools;
using GrassPlantInfo.Contract.DTO.Admin;
using GrassPlantInfo.Service;
using GrassPlantInfo.Utility;
using GrassPlantInfo.Admin.Common;
using System.Web.Mvc;
using System.Linq;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System;
using GrassPlantInfo.Contract.Enum;

namespace GrassPlantInfo.Admin.Controllers
{
    /// <summary>
    ///菜单
    /// </summary>
    public class FunctionController : BaseController
    {
        /// <summary>
        /// 首页
        /// </summary>
        /// <returns></returns>
        [GrassPlantInfo.Admin.Filter.AccountFilter]
        public ActionResult FunctionIndex()
        {
            return View();
        }

        /// <summary>
        /// 查询信息
        /// </summary>
        /// <returns></returns>
        public JObject FunctionList()
        {

            // Every menu item is loaded with no paging, so total is simply the count of this list.
            List<FunctionDto> results = FunctionService.GetList();

            // Each row carries _parentId from ParentID so the client can nest rows under their
            // parent. IsValid becomes display text (yes or no), so this value in the row is no
            // longer a boolean.
            JObject jObj = new JObject(
               new JProperty("total", results.Count()),
               new JProperty("rows", new JArray(from r in results
                                                select new JObject(
                                                   new JProperty("FunctionID", r.FunctionID),
                                                   new JProperty("FunctionName", r.FunctionName),
                                                   new JProperty("ControllersName", r.ControllersName),
                                                   new JProperty("ActionName", r.ActionName),
                                                   new JProperty("MemCode", r.MemCode),
                                                   new JProperty("IsValid", r.IsValid == true ? "是" : "否"),
                                                   new JProperty("Operator", r.Operator),
                                                   new JProperty("OrderBy", r.OrderBy),
                                                   new JProperty("FunctionLevel", r.FunctionLevel),
                                                   new JProperty("_parentId", r.ParentID))
               )));
            return jObj;
        }

        /// <summary>
        /// 菜单操作
        /// </summary>
        /// <returns></returns>
        public JsonResult FunctionOP(FunctionDto dto,int Id)
        {
            HttpResultModel mode = new HttpResultModel();

            // The operation comes from the eo request field, and a missing field converts to 0.
            // Any value that is neither Create nor Modify falls through and returns the
            // HttpResultModel untouched.
            GrassPlantInfo.Contract.Enum.EnumOperation eo = (EnumOperation)Convert.ToInt32(Request["eo"]);
            if(eo== EnumOperation.Create)
            {
                // The duplicate-name check runs before the session check, so a duplicate is
                // reported even when the login has timed out.
                List<FunctionDto> dtoList = FunctionService.GetFunctionByName(dto);
                if (dtoList != null && dtoList.Count() > 0)
                {
                    mode.Code = -1;
                    mode.Msg = "菜单名称已经存在";
                }
                else
                {
                    UserInfoDto user = Session["Login_Times_Session"] as UserInfoDto;
                    if (user == null)
                    {
                        mode.Code = -1;
                        mode.Msg = "登录超时。";
                        return Json(mode, JsonRequestBehavior.AllowGet);
                    }
                    // Id is the parent menu's ID. The new item sits one level below its parent:
                    // pLevel 2 gives FunctionLevel 3, and a missing pLevel converts to 0, giving
                    // 1.
                    dto.ParentID = Id;

                    dto.FunctionLevel = Convert.ToInt32(Request["pLevel"]) + 1;
                    dto.Operator = user.UserID.ToString();
                    // On create, IsValid is only ever set to true here; when the field is absent,
                    // the value bound from the form stays as it was.
                    if (!string.IsNullOrEmpty(Request["IsValid"]))
                    {
                        dto.IsValid = true;
                    }
                    if (FunctionService.Add(dto))
                    {
                        mode.Code = 1;
                        mode.Msg = "添加成功。";
                    }
                    else
                    {
                        mode.Code = -1;
                        mode.Msg = "数据库执行添加时出错。";
                    }
                }
            }
            else if (eo == EnumOperation.Modify)
            {
                UserInfoDto user = Session["Login_Times_Session"] as UserInfoDto;
                if (user == null)
                {
                    mode.Code = -1;
                    mode.Msg = "登录超时。";
                    return Json(mode, JsonRequestBehavior.AllowGet);
                }
                dto.Operator = user.UserID.ToString();
                // An unchecked checkbox posts no field at all, so an empty value is read as false.
                // Unlike create, edit sets both cases explicitly.
                if (!string.IsNullOrEmpty(Request["IsValid"]))
                {
                    dto.IsValid = true;
                }
                else
                {
                    dto.IsValid = false;
                }
                if (FunctionService.Update(dto))
                {
                    mode.Code = 1;
                    mode.Msg = "编辑成功。";
                }
                else
                {
                    mode.Code = -1;
                    mode.Msg = "数据库执行修改时出错。";
                }
            }
            return Json(mode, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 删除菜单按钮
        /// </summary>
        /// <param name="id"></param>
        /// <param name="pid"></param>
        /// <returns></returns>
        public JsonResult DelFunction(int id, int pid)
        {
            JsonResult Result;
            ErrorResult<string> Message;
            // A pid of 0 marks a top-level entry, which is refused before any lookup.
            if (pid != 0)
            {
                // Children are counted first, so an item that still has sub-items is not deleted.
                int count = FunctionService.GetChildCount(id);
                if (count > 0)
                {
                    Message = new ErrorResult<string>("删除失败，需保证此菜单下没有子菜单");
                    return Json(Message, "text/html", JsonRequestBehavior.AllowGet);
                }

                // Existence is checked only after the child count, so an unknown ID with no
                // children gets the not-found message.
                FunctionDto dto = FunctionService.GetSingle(id);

                if (dto == null)
                {
                    Message = new ErrorResult<string>("删除失败,此菜单不存在");
                    return Json(Message, "text/html", JsonRequestBehavior.AllowGet);
                }

                // Any exception from Del becomes a generic database error. All responses in this
                // action use the text/html content type rather than application/json.
                try
                {
                    FunctionService.Del(id);
                    SuccessResult<string> success = new SuccessResult<string>("删除成功");
                    Result = Json(success, "text/html", JsonRequestBehavior.AllowGet);
                }
                catch
                {
                    Message = new ErrorResult<string>("数据库操作失败");
                    Result = Json(Message, "text/html", JsonRequestBehavior.AllowGet);
                }
            }
            else
            {
                Message = new ErrorResult<string>("根目录不能删除");
                return Json(Message, "text/html", JsonRequestBehavior.AllowGet);
            }
            return Result;
        }
    }
}
