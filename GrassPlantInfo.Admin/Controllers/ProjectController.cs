/*
 * Admin MVC controller for project records: Index renders the list page, ProjectList feeds it a
 * total/rows JSON object, OpProject renders the add, edit or detail form, and OpProjectSave and
 * DelProject handle saving and deleting. Each data access here goes through the static
 * ProjectService, and the logged-in user is read from the session key "Login_Times_Session". Save
 * and delete answer with an HttpResultModel whose Code is 1 on success and -1 on failure, sent
 * with JsonRequestBehavior.AllowGet so GET requests are answered too.
 */
using GrassPlantInfo.Admin.Common;
using GrassPlantInfo.Admin.Filter;
using GrassPlantInfo.Contract.DTO.Admin;
using GrassPlantInfo.Contract.Enum;
using GrassPlantInfo.Service;
using GrassPlantInfo.Utility;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;

namespace GrassPlantInfo.Admin.Controllers
{
    public class ProjectController : BaseController
    {

        [AccountFilter]
        public ActionResult Index()
        {
            UserInfoDto user = base.Session["Login_Times_Session"] as UserInfoDto;
            if (user != null)
            {
                // Button visibility is keyed by the request path and the session user's role; with
                // no session user, btnDisplay is left unset.
                ViewData["btnDisplay"] = ControlButtonService.GetButtonDisplay(Request.Path, RoleService.GetSingleByUserID(user.UserID).RoleID);
            }
            return View();
        }
        public JObject ProjectList()
            {
                // The full list is loaded and the Name filter is applied in memory with
                // string.Contains, which is ordinal and case-sensitive; an empty or missing Name
                // keeps every project.
                var projectList = ProjectService.GetProjectList();
                string name = Request["Name"];
                if(!string.IsNullOrEmpty(name))
                {
                    projectList = projectList.Where(n => n.Name.Contains(name)).ToList();
                }
                // total is the count after filtering and rows holds every match, so no paging
                // happens here; for example, 30 projects with 4 matching names give total 4 and
                // four rows.
                JObject resultJson = new JObject(
                    new JProperty("total", projectList.Count()),
                    new JProperty("rows", new JArray(projectList.Select(r => new JObject(
                                                                new JProperty("Id", r.Id),
                                                                new JProperty("Name", r.Name),
                                                                new JProperty("Yearly", r.Yearly),
                                                                new JProperty("Xian", r.Xian),
                                                                new JProperty("Xiang", r.Xiang),
                                                                new JProperty("Cun", r.Cun),
                                                                new JProperty("Area", r.Area)
                                                                )))));
                return resultJson;
            }   
        //opration表示类别，add，edit，detail

        public ActionResult OpProject(EnumOperation eo, int ID = 0)
        {
            // The view gets the numeric value of the operation so one form can switch between add,
            // edit and detail modes.
            ViewBag.Type = (int)eo;
            //如果是编辑或详情，返回项目信息
            if (eo == EnumOperation.编辑 || eo == EnumOperation.详情)
            {
                // ID defaults to 0 when absent; only edit and detail load a record, while add
                // renders an empty form.
                ProjectDto dto = ProjectService.GetSingle(ID);
                return View(dto);
            }
            return View();
        }
        /// <summary>
        /// 操作保存
        /// </summary>
        /// <param name="dto">数据Obj</param>
        /// <returns>json</returns>
        public JsonResult OpProjectSave(ProjectDto dto)
        {
            //接受参数
            HttpResultModel hrmo = new HttpResultModel();//参数模型
            // The operation comes from the request field eo, not the bound dto; a missing value
            // gives Convert.ToInt32(null) = 0, and any value other than add or edit skips both
            // branches and returns the default result model.
            EnumOperation eo = (EnumOperation)Convert.ToInt32(Request["eo"]);//操作类型
            //[添加]，
            if (eo == EnumOperation.添加)
            {

                // The duplicate-name check runs before the session check, so a timed-out user
                // adding a taken name sees the duplicate message; the edit branch has no such
                // check.
                List<string> list = ProjectService.GetNameList(dto);
                //查看名字是否已经存在
                if (list != null && list.Count() > 0)
                {
                    hrmo.Code = -1;
                    hrmo.Msg = "名称已经存在";
                }
                else
                {
                    //检查登录超时
                    UserInfoDto user = base.Session["Login_Times_Session"] as UserInfoDto;
                    if (user == null)
                    {
                        hrmo.Code = -1;
                        hrmo.Msg = "登录超时。";
                        return base.Json(hrmo, JsonRequestBehavior.AllowGet);
                    }
                    if (ProjectService.Add(dto))
                    {
                        hrmo.Code = 1;
                        hrmo.Msg = "添加成功。";
                    }
                    else
                    {
                        hrmo.Code = -1;
                        hrmo.Msg = "数据库执行添加时出错。";
                    }
                }
            }
                //[编辑]类型
            else if (eo == EnumOperation.编辑)
            {
                //检查登录超时
                UserInfoDto user = base.Session["Login_Times_Session"] as UserInfoDto;
                if (user == null)
                {
                    hrmo.Code = -1;
                    hrmo.Msg = "登录超时。";
                    return base.Json(hrmo, JsonRequestBehavior.AllowGet);
                }
                if (ProjectService.Update(dto))
                {
                    hrmo.Code = 1;
                    hrmo.Msg = "编辑成功。";
                }
                else
                {
                    hrmo.Code = -1;
                    hrmo.Msg = "数据库执行修改时出错。";
                }
            }
            return base.Json(hrmo, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 项目管理，删除项目
        /// </summary>
        public JsonResult DelProject(int id)
        {
            HttpResultModel hrmo = new HttpResultModel();
            try
            {
                // Any exception from the delete is caught and reported as code -1 with a generic
                // message, and the exception detail is not returned.
                ProjectService.Del(id);
                hrmo.Code = 1;
                hrmo.Msg = "删除成功";
                return base.Json(hrmo, JsonRequestBehavior.AllowGet);
            }
            catch
            {
                hrmo.Code = -1;
                hrmo.Msg = "数据库操作失败";
                return base.Json(hrmo, JsonRequestBehavior.AllowGet);
            }
        }


    }
}
