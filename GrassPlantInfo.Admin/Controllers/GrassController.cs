/*
 * Serves the admin pages and JSON endpoints for county grassland statistics: a paged list of
 * T_GrassCountyStatistics rows, the record's view, create and edit pages, and saving and deleting
 * its four child tables (prairie type, quality grade, degradation and overload cities). Child rows
 * point to the county record through CountyId, which the save helpers fill with the record's
 * StatisticsId. AddModel saves the main record first and then passes each child list, sent as a
 * semicolon- and comma-separated string, to one of the Save*List helpers. Read endpoints load the
 * whole record through LoadAllDataIntoModel and return one of its child lists. Most endpoints turn
 * a missing id or any exception into a failure reply: Code 1, an empty result or JSON null.
 */
using GrassPlantInfo.Admin.Common;
using GrassPlantInfo.Admin.Filter;
using GrassPlantInfo.Admin.Model;
using GrassPlantInfo.CommonTools;
using GrassPlantInfo.DAL.GrassStatisticsData;
using GrassPlantInfo.Entity;
using GrassPlantInfo.Service.GrassStatisticsData;
using GrassPlantInfo.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;

namespace GrassPlantInfo.Admin.Controllers
{

    /// <summary>
    /// Each endpoint reports success with Code 0 and failure with Code 1. This holds both in
    /// HttpResultModel replies and in the anonymous { Code } objects the delete and child-edit
    /// endpoints return.
    /// </summary>
    public class GrassController : BaseController
    {
        /// <summary>
        /// One instance is created per controller instance and is shared by its actions. Several
        /// actions declare a local variable named BLL for another business class, and that local
        /// hides this field inside those methods.
        /// </summary>
        private GrassStatisticsBLL BLL = new GrassStatisticsBLL();
        [AccountFilter]
        public ActionResult Index()
        {
            return View();
        }
        /// <summary>
        /// Pages in memory: it loads every statistics row and then slices out the requested page.
        /// The where argument is not used.
        /// </summary>
        public JsonResult GetData(EasyUI_PageInfo pageInfo, GrassWhereViewModel where)
        {
            IEnumerable<T_GrassCountyStatistics> tables = null;

            // Passing null to GetEntitys returns the whole table here, so the cost grows with the
            // row count.
            var from = BLL.GetEntitys(null);
            if (from != null && from.Count > 0)
            {
                // The total is set before PageInfoViewMode is built from pageInfo, so the view
                // model sees the full row count.
                pageInfo.total = from.Count;
                PageInfoViewMode pageViewInfo = new PageInfoViewMode(pageInfo);

                // For example, PageIndex 2 and PageSize 10 skip 10 rows and take rows 11 to 20. A
                // page past the end yields an empty sequence, not null.
                tables = from.Skip((pageViewInfo.PageIndex - 1) * pageViewInfo.PageSize).Take(pageViewInfo.PageSize);
            }

            // Unlike most actions here, this one passes AllowGet, so a GET request can read it.
            // With no rows, rows is null and total keeps whatever value the request bound into
            // pageInfo.
            return Json(new { total = pageInfo.total, rows = tables }, JsonRequestBehavior.AllowGet);
        }
        public ActionResult Details(int? id)
        {
            try
            {
                if (id != null)
                {
                    // LoadAllDataIntoModel fills the record together with its child lists.
                    // PrairieType, QualityGrade, PrairieDegradation and OverLoadcitys read those
                    // lists from the same call.
                    var model = BLL.LoadAllDataIntoModel(id.Value);
                    if (model != null)
                    {
                        return View(model);
                    }

                }
            }
            catch (Exception)
            {

            }
            // A null id, a missing record and any exception all end here with an empty response
            // instead of a view.
            return new EmptyResult();
        }
        /// <summary>
        /// 添加页面
        /// </summary>
        /// <returns></returns>
        public ActionResult Create()
        {
            return View();
        }
        /// <summary>
        /// 添加退化类型
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ActionResult degen(int id)
        {
            ViewBag.StatisticsId = id;
            return View();
        }
        /// <summary>
        /// 添加草地类型页面
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ActionResult Add(int id = 0)
        {
            // Id 0, the default, means a new record: the view gets an empty model. Any other id
            // loads the stored row.
            var model = new T_GrassCountyStatistics();
            if (id != 0)
            {
                // Uses a fresh GrassStatisticsBLL and not the shared field. If no row matches,
                // ViewBag.model gets whatever GetEntity returns.
                model = new GrassStatisticsBLL().GetEntity(id);
            }
            // The model goes to the view through ViewBag and not as the view model, so the view
            // must read ViewBag.model.
            ViewBag.model = model;
            return View();
        }
        /// <summary>
        ///  退化类型等级区分
        /// </summary>
        /// <param name="id"></param>
        /// <param name="pid"></param>
        /// <returns></returns>
        public JsonResult GetDeterList(int? id, int? pid)
        {
            // Serves the same dictionary filter as DictionaryssList and DictionaryList, but
            // carries no HttpPost attribute.
            List<T_Dictionary> results;
            if (id != null)
            {
                try
                {
                    var BLL = new T_DictionaryBLL();
                    // Loads the whole dictionary, then keeps entries of type id and, when pid is
                    // given, only those whose parent is pid. For example, id 3 with pid 7 keeps
                    // rows with TypeId 3 and Pid 7. If pid is given and a row has a null Pid,
                    // reading Pid.Value throws, and the catch turns that into a null reply.
                    results = BLL.GetEntitys(null).Where(d => d.TypeId == id.Value && (!pid.HasValue || d.Pid.Value == pid.Value)).ToList();
                    if (results.Count > 0)
                    {
                        // Marks the first entry as selected so a dropdown bound to this list
                        // starts with it. The flag is set on the loaded entity in memory only.
                        results[0].selected = true;
                        return Json(results);
                    }
                }
                catch
                {

                }
            }
            // A missing id, no matches and an exception all give JSON null. The result is returned
            // without AllowGet, so ASP.NET MVC serves it only to non-GET requests.
            return Json(null);
        }
        /// <summary>
        /// 添加县信息
        /// </summary>
        /// <param name="newModel">盟市信息</param>
        /// <returns></returns>
        [System.Web.Mvc.HttpPost]
        public ActionResult AddModel(T_GrassCountyStatistics newModel)
        {
            if (newModel != null)
            {
                try
                {
                    int result = 0; bool updated = false;
                    // A StatisticsId that is 0 or null means a new record; any other value updates
                    // the existing one.
                    if (newModel.StatisticsId == 0 || newModel.StatisticsId == null)
                    {
                        // InsertAndGetKey returns the new key. A value above 0 means the insert
                        // worked, and that key becomes the CountyId of every child row saved
                        // below.
                        result = BLL.InsertAndGetKey(newModel);
                        // The child lists are saved in this order: degradation, prairie type,
                        // quality grade, overload cities. If one throws, the catch skips the rest
                        // and the reply is failure, although the main row and the lists before it
                        // are already stored.
                        if (result > 0 && newModel.grassdegenarea != null)
                        {
                            SaveDegradationList(newModel.grassdegenarea, result);
                        }
                        if (result > 0 && newModel.grasstypearea != null)
                        {
                            SaveGrassTypeList(newModel.grasstypearea, result);
                        }
                        if (result > 0 && newModel.weightarea != null)
                        {
                            SaveGrassLevelList(newModel.weightarea, result);
                        }
                        if (result > 0 && newModel.grassoverloadcitylist != null)
                        {
                            SaveOverLoadList(newModel.grassoverloadcitylist, result);
                        }
                        // The bool results of the Save* helpers are not checked, so the reply
                        // depends only on the main insert.
                        if (result > 0)
                        {
                            return Json(new HttpResultModel() { Code = 0, Data = null, Msg = "添加成功！" });
                        }
                    }
                    else
                    {
                        // On update the child lists are saved even when this update returns false.
                        // Only the reply depends on updated.
                        updated = BLL.Update(newModel);
                        if (newModel.grassdegenarea != null)
                        {
                            // StatisticsId is nullable, so it is converted to int. It is not 0 or
                            // null on this branch, as checked above.
                            SaveDegradationList(newModel.grassdegenarea, Convert.ToInt32(newModel.StatisticsId));
                        }
                        if (newModel.grasstypearea != null)
                        {
                            SaveGrassTypeList(newModel.grasstypearea, Convert.ToInt32(newModel.StatisticsId));
                        }
                        if (newModel.weightarea != null)
                        {
                            SaveGrassLevelList(newModel.weightarea, Convert.ToInt32(newModel.StatisticsId));
                        }
                        if (newModel.grassoverloadcitylist != null)
                        {
                            SaveOverLoadList(newModel.grassoverloadcitylist, Convert.ToInt32(newModel.StatisticsId));
                        }
                        // A failed update falls through to the shared failure reply. That reply
                        // carries the insert-failure message.
                        if (updated)
                        {
                            return Json(new HttpResultModel() { Code = 0, Data = null, Msg = "更新成功！" });
                        }
                    }
                }
                catch { }
            }
            // Reached when newModel is null, the insert key is not positive, the update returns
            // false, or anything inside the try throws.
            return Json(new HttpResultModel() { Code = 1, Data = null, Msg = "添加失败！" });
        }
        /// <summary>
        /// 保存草地类型
        /// </summary>
        /// <param name="typestring"></param>
        /// <param name="Id"></param>
        /// <returns></returns>
        public bool SaveGrassTypeList(string typestring, int Id)
        {
            bool saved = false;
            // The input format is entries split by ';', each as Id,EnumId,Area. For example,
            // "5,12,30.5;,13,8" updates row 5 to EnumId 12 and area 30.5, then inserts a row with
            // EnumId 13 and area 8.
            string[] stridrr = typestring.Split(';');
            foreach (string strid in stridrr)
            {
                // Each entry needs at least three fields. An empty segment, such as one after a
                // trailing ';', has a single field, so reading ids[1] throws after the earlier
                // entries have been saved.
                string[] ids = strid.Split(',');
                T_PrairieType model = new T_PrairieType();
                // An empty Id field leaves Id unset, so the comparison with 0 below sends the
                // entry to Insert.
                if (ids[0] != "")
                {
                    model.Id = Convert.ToInt32(ids[0]);
                }
                // EnumId is required: an empty or non-numeric field makes Convert.ToInt32 throw.
                // Convert.ToSingle below parses with the current culture.
                model.EnumId = Convert.ToInt32(ids[1]);
                if (ids[2] != "")
                {
                    model.Area = Convert.ToSingle(ids[2]);
                }
                model.CountyId = Id;
                // Id 0 means the row is new, and any other Id updates the existing row with that
                // key.
                if (model.Id == 0)
                {
                    saved = new T_PrairieTypeBLL().Insert(model);
                }
                else
                {
                    saved = new T_PrairieTypeBLL().Update(model);
                }
            }
            // Only the last entry's result is returned, so earlier failures do not show in it.
            return saved;
        }
        /// <summary>
        /// 草地类型获取
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ActionResult PrairieType(int? id)
        {
            try
            {
                if (id != null)
                {
                    // Returns the record's prairie-type rows. GetPrairieType below does the same
                    // but accepts only POST.
                    var model = BLL.LoadAllDataIntoModel(id.Value);
                    if (model != null)
                    {
                        return Json(model.T_PrairieTypeList);
                    }
                }
            }
            catch (Exception)
            {

            }
            return Json(null);

        }
        /// <summary>
        /// 草地类型获取  草地类型和面积联动
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [System.Web.Mvc.HttpPost]
        public ActionResult GetPrairieType(int? id)
        {
            try
            {
                if (id != null)
                {
                    var model = BLL.LoadAllDataIntoModel(id.Value);
                    if (model != null)
                    {
                        return Json(model.T_PrairieTypeList);
                    }
                }
            }
            catch (Exception)
            { }
            return Json(null);
        }
        public ActionResult DeleteGrassType(int? Id)
        {
            if (Id != null)
            {
                try
                {
                    var BLL = new T_PrairieTypeBLL();
                    // Deletes by key alone: only Id is set on the entity passed to Delete.
                    if (BLL.Delete(new T_PrairieType() { Id = Id.Value }))
                    {
                        return Json(new { Code = 0 });
                    }
                }
                catch
                {

                }
            }
            return Json(new { Code = 1 });
        }
        /// <summary>
        /// 保存退化类型数据
        /// </summary>
        /// <param name="degenstring"></param>
        /// <param name="Id"></param>
        /// <returns></returns>
        public bool SaveDegradationList(string degenstring, int Id)
        {
            bool saved = false;
            // Entries have five fields: Id,EnumId,MildArea,ModerateArea,SevereArea. For example,
            // ",4,1.5,,2" inserts EnumId 4 with mild area 1.5 and severe area 2, and leaves
            // moderate area unset.
            string[] stridrr = degenstring.Split(';');
            foreach (string strid in stridrr)
            {
                string[] ids = strid.Split(',');
                T_PrairieDegradation model = new T_PrairieDegradation();
                // Every one of the five fields is indexed, so an entry with fewer than five
                // throws. Empty area fields are skipped instead of being written as 0.
                if (ids[0] != "")
                {
                    model.Id = Convert.ToInt32(ids[0]);
                }
                model.EnumId = Convert.ToInt32(ids[1]);
                if (ids[2] != "")
                {
                    model.MildArea = Convert.ToSingle(ids[2]);
                }
                if (ids[3] != "")
                {
                    model.ModerateArea = Convert.ToSingle(ids[3]);
                }
                if (ids[4] != "")
                {
                    model.SevereArea = Convert.ToSingle(ids[4]);
                }
                model.CountyId = Id;
                // The same rule as the other save helpers: Id 0 inserts, otherwise it updates. The
                // last entry's result is the method's result.
                if (model.Id == 0)
                {
                    saved = new T_PrairieDegradationBLL().Insert(model);
                }
                else
                {
                    saved = new T_PrairieDegradationBLL().Update(model);
                }
            }
            return saved;
        }
        /// <summary>
        /// 草地退化类型  退化类型和面积联动
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [System.Web.Mvc.HttpPost]
        public ActionResult PrairieDegradation(int? id)
        {
            try
            {
                if (id != null)
                {
                    var model = BLL.LoadAllDataIntoModel(id.Value);
                    if (model != null)
                    {
                        return Json(model.T_PrairieDegradationList);
                    }
                }
            }
            catch (Exception)
            { }
            return Json(null);
        }
        /// <summary>
        /// 根据Id获取类型名
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [System.Web.Mvc.HttpPost]
        public ActionResult GetTypeName(int? id)
        {
            // Returns an empty string when id is null or no dictionary entry matches. There is no
            // try here, so an exception from GetEntity is not turned into a failure reply.
            string name = "";
            if (id != null)
            {
                var BLL = new T_DictionaryBLL();
                var model = BLL.GetEntity(id.Value);
                if (model != null)
                {
                    name = model.Name;
                }
            }
            return Json(name);
        }
        public ActionResult DeletePrairieType(int? Id)
        {
            if (Id != null)
            {
                try
                {
                    var BLL = new T_PrairieDegradationBLL();
                    // Although named for prairie types, this deletes a degradation row by its Id.
                    if (BLL.Delete(new T_PrairieDegradation() { Id = Id.Value }))
                    {
                        return Json(new { Code = 0 });
                    }
                }
                catch
                {

                }
            }
            return Json(new { Code = 1 });
        }
        /// <summary>
        /// 保存草地等级
        /// </summary>
        /// <param name="levelstring"></param>
        /// <param name="Id"></param>
        /// <returns></returns>
        public bool SaveGrassLevelList(string levelstring, int Id)
        {
            bool saved = false;
            // Same Id,EnumId,Area layout as SaveGrassTypeList, written to quality-grade rows.
            string[] stridrr = levelstring.Split(';');
            foreach (string strid in stridrr)
            {
                string[] ids = strid.Split(',');
                T_QualityGrade model = new T_QualityGrade();
                if (ids[0] != "")
                {
                    model.Id = Convert.ToInt32(ids[0]);
                }
                model.EnumId = Convert.ToInt32(ids[1]);
                if (ids[2] != "")
                {
                    model.Area = Convert.ToSingle(ids[2]);
                }
                model.CountyId = Id;
                if (model.Id == 0)
                {
                    saved = new T_QualityGradeBLL().Insert(model);
                }
                else
                {
                    saved = new T_QualityGradeBLL().Update(model);
                }
            }
            return saved;
        }
        /// <summary>
        /// 草地等级获取
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ActionResult QualityGrade(int? id)
        {
            try
            {
                if (id != null)
                {
                    var model = BLL.LoadAllDataIntoModel(id.Value);
                    if (model != null)
                    {
                        return Json(model.T_QualityGradeList);
                    }
                }
            }
            catch (Exception)
            {

            }
            return Json(null);

        }
        public ActionResult DeleteLevelType(int? Id)
        {
            if (Id != null)
            {
                try
                {
                    var BLL = new T_QualityGradeBLL();
                    if (BLL.Delete(new T_QualityGrade() { Id = Id.Value }))
                    {
                        return Json(new { Code = 0 });
                    }
                }
                catch
                {

                }
            }
            return Json(new { Code = 1 });
        }
        /// <summary>
        /// 保存超载地区
        /// </summary>
        /// <param name="OverLoadstring"></param>
        /// <param name="Id"></param>
        /// <returns></returns>
        public bool SaveOverLoadList(string OverLoadstring, int Id)
        {
            bool saved = false;
            // Entries are Id,Type,CityName. The third field is stored as text, not parsed as a
            // number.
            string[] stridrr = OverLoadstring.Split(';');
            foreach (string strid in stridrr)
            {
                string[] ids = strid.Split(',');
                T_OverloadCityList model = new T_OverloadCityList();
                if (ids[0] != "")
                {
                    model.Id = Convert.ToInt32(ids[0]);
                }
                // This table stores the category in Type, not EnumId. An empty second field
                // throws.
                model.Type = Convert.ToInt32(ids[1]);
                if (ids[2] != "")
                {
                    // An empty city name leaves CityName unset instead of storing an empty string.
                    model.CityName = ids[2];
                }
                model.CountyId = Id;
                if (model.Id == 0)
                {
                    saved = new T_OverloadCityListBLL().Insert(model);
                }
                else
                {
                    saved = new T_OverloadCityListBLL().Update(model);
                }
            }
            return saved;
        }
        /// <summary>
        /// 草地超载地获取
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [System.Web.Mvc.HttpPost]
        public ActionResult OverLoadcitys(int? id)
        {
            try
            {
                if (id != null)
                {
                    var model = BLL.LoadAllDataIntoModel(id.Value);
                    if (model != null)
                    {
                        return Json(model.T_OverloadCityList);
                    }
                }
            }
            catch (Exception)
            {

            }
            return Json(null);

        }
        public ActionResult DeleteOverLoadType(int? Id)
        {
            if (Id != null)
            {
                try
                {
                    var BLL = new T_OverloadCityListBLL();
                    if (BLL.Delete(new T_OverloadCityList() { Id = Id.Value }))
                    {
                        return Json(new { Code = 0 });
                    }
                }
                catch
                {

                }
            }
            return Json(new { Code = 1 });
        }
        /// <summary>
        /// 添加县信息
        /// </summary>
        /// <param name="newModel">盟市信息</param>
        /// <returns></returns>
        [System.Web.Mvc.HttpPost]
        public ActionResult Create(T_GrassCountyStatistics newModel)
        {
            if (newModel != null)
            {
                try
                {
                    // Inserts only the main record. Child lists on newModel are not saved here,
                    // unlike in AddModel.
                    int result = BLL.InsertAndGetKey(newModel);
                    if (result > 0)
                    {
                        return Json(new HttpResultModel() { Code = 0, Data = null, Msg = "添加成功！" });
                    }
                }
                catch { }
            }
            return Json(new HttpResultModel() { Code = 1, Data = null, Msg = "添加失败！" });
        }
        /// <summary>
        /// 编辑页面
        /// </summary>
        /// <param name="id">县Id</param>
        /// <param name="part">编辑部分（1.基本表 ，2，草地类型，3，质量等级  4，退化类型  5超载县份）</param>
        /// <returns></returns>
        public ActionResult Edit(int? id,int? part)
        {
            if (id != null)
            {
                var model = BLL.GetEntity(id.Value);
                if (model != null)
                {
                    string actionname = "";
                    // Maps part to a view name: 1 basic, 2 type, 3 level, 4 degen, 5 Overload. A
                    // null part or any other number opens the view named Edit.
                    switch (part)
                    {
                        case 1:
                            actionname = "basic";
                            break;
                        case 2:
                            actionname = "type";
                            break;
                        case 3:
                            actionname = "level";
                            break;
                        case 4:
                            actionname = "degen";
                            break;
                        case 5:
                            actionname = "Overload";
                            break;
                        default:
                            actionname = "Edit";
                            break;
                    }
                    // The id is passed through ViewData["key"] as well as on the model, so the
                    // partial views can read it.
                    ViewData["key"] = id.Value;
                    ViewData.Model = model;
                    return View(actionname);
                }
            }
            // A null id or an unknown record gives an empty response.
            return new EmptyResult();
        }
        [System.Web.Mvc.HttpPost]
        public ActionResult Edit(T_GrassCountyStatistics editedmodel)
        {
            if (editedmodel != null)
            {
                try
                {
                    // Totals are recomputed on the server from their parts, and a null part counts
                    // as 0. For example, state-owned 100 with collective null gives TotalArea 100.
                    editedmodel.TotalArea = editedmodel.StateOwnedArea.GetValueOrDefault() + editedmodel.CollectiveArea.GetValueOrDefault();
                    // ContractArea is the sum of four parts. For example, 10 + 20 + null + 5 gives
                    // 35.
                    editedmodel.ContractArea = editedmodel.ContractStateArea.GetValueOrDefault() + editedmodel.ContractCollectiveArea.GetValueOrDefault() + editedmodel.ImmovableArea.GetValueOrDefault() + editedmodel.NaturalArea.GetValueOrDefault();
                    if (BLL.Update(editedmodel))
                    {
                        return Json(new HttpResultModel() { Code = 0, Data = null, Msg = "更新成功！" });
                    }
                }
                catch { }
            }
            return Json(new HttpResultModel() { Code = 1, Data = null, Msg = "更新失败！" });
        }
        /// <summary>
        /// 删除页面
        /// </summary>
        /// <returns></returns>
        [System.Web.Mvc.NonAction]
        public ActionResult Delete(int id)
        {
            // NonAction keeps MVC from routing requests to this overload, so only the POST Delete
            // below is reachable.
            return View();
        }
        /// <summary>
        /// 确认删除
        /// </summary>
        /// <param name="where"></param>
        /// <param name="collection"></param>
        /// <returns></returns>
        [System.Web.Mvc.HttpPost]
        public ActionResult Delete(GrassWhereViewModel where, FormCollection collection)
        {
            if (where != null && where.Id != null)
            {
                try
                {
                    // Deletes by StatisticsId alone. Whether child rows go with it depends on
                    // GrassStatisticsBLL.Delete.
                    if (BLL.Delete(new T_GrassCountyStatistics() { StatisticsId = where.Id.Value }))
                    {
                        return Json(new HttpResultModel() { Code = 0, Data = null, Msg = "删除成功！" });
                    }
                }
                catch { }
            }
            return Json(new HttpResultModel() { Code = 1, Data = null, Msg = "删除失败！" });
        }
        /// <summary>
        /// 获取超载率列表
        /// </summary>
        /// <param name="id">盟ID</param>
        /// <returns></returns>
        public ActionResult OverloadRateList(int? id)
        {
            // Loads every overload-rate row and filters them in memory by CountyId. There is no
            // try here, so an exception is not turned into a failure reply.
            return Json(new T_OverloadRateListBLL().GetEntitys(null).Where(d => d.CountyId == id));
        }

        #region 字典类型查找

        /// <summary>
        /// 通过字典类型Id 获取所属数据
        /// </summary>
        /// <param name="id">字典类型Id</param>
        /// <returns></returns>
        [System.Web.Mvc.HttpPost]
        public ActionResult DictionaryssList(int? id, int? pid, string name = "")
        {
            if (id != null)
            {
                try
                {
                    var BLL = new T_DictionaryBLL();
                    // Same filter as GetDeterList. The name argument is accepted but not used in
                    // the query.
                    List<T_Dictionary> results = BLL.GetEntitys(null).Where(d => d.TypeId == id.Value && (!pid.HasValue || d.Pid.Value == pid.Value)).ToList();
                    if (results.Count > 0)
                    {
                        results[0].selected = true;
                        return Json(results);
                    }
                }
                catch
                {

                }
            }
            return Json(null);
        }
        #endregion
        #region 退,沙化
        /// <summary>
        /// 通过字典类型Id 获取所属数据
        /// </summary>
        /// <param name="id">字典类型Id</param>
        /// <returns></returns>
        [System.Web.Mvc.HttpPost]
        public ActionResult DictionaryList(int? id, int? pid)
        {
            if (id != null)
            {
                try
                {
                    var BLL = new T_DictionaryBLL();
                    // Same filter and first-item selection as DictionaryssList, without the name
                    // parameter.
                    List<T_Dictionary> results = BLL.GetEntitys(null).Where(d => d.TypeId == id.Value && (!pid.HasValue || d.Pid.Value == pid.Value)).ToList();
                    if (results.Count > 0)
                    {
                        results[0].selected = true;
                        return Json(results);
                    }
                }
                catch
                {

                }
            }
            return Json(null);
        }


        #endregion

        #region 退化类型
        /// <summary>
        /// 添加退化类型
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        [System.Web.Mvc.HttpPost]
        public ActionResult CreateDegradation(T_PrairieDegradation model)
        {
            if (model != null)
            {
                try
                {
                    // Inserts the posted degradation row as bound. CountyId and EnumId must arrive
                    // from the form, since nothing here sets them.
                    if (new T_PrairieDegradationBLL().Insert(model))
                    {
                        return Json(new { Code = 0 });
                    }
                }
                catch
                {

                }
            }
            return Json(new { Code = 1 });
        }

        #endregion
        #region 草地类型

        /// <summary>
        /// 添加草地类型
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        [System.Web.Mvc.HttpPost]
        public ActionResult CreateGrassCategory(T_PrairieType model)
        {
            if (model != null)
            {
                try
                {
                    var BLL = new T_PrairieTypeBLL();
                    if (BLL.Insert(model))
                    {
                        return Json(new { Code = 0 });
                    }
                }
                catch
                {

                }
            }
            return Json(new { Code = 1 });
        }
        /// <summary>
        /// 编辑退化类型
        /// </summary>
        /// <param name="id">退化类型表Id</param>
        /// <param name="EnumId">类型Id</param>
        /// <param name="MildArea">轻度面积</param>
        /// <param name="ModerateArea">中度面积</param>
        /// <param name="SevereArea">重度面积</param>
        /// <param name="CountyId">县Id</param>
        /// <param name="Name">名称</param>
        /// <returns></returns>
        [System.Web.Mvc.HttpPost]
        public ActionResult EditDegradation(int id = 0, int EnumId = 0, float MildArea = 0f, float ModerateArea = 0f, float SevereArea = 0f, int CountyId = 0, string Name = "")
        {
            // Id 0, the default, is treated as missing: the reply is Code 1 and nothing is
            // written.
            if (id != 0)
            {
                T_PrairieDegradation model = new T_PrairieDegradation();
                model.Id = id;
                model.EnumId = EnumId;
                // Any field missing from the request is written as its default, 0 or an empty
                // string, so a partial post overwrites the stored values with those defaults.
                model.MildArea = MildArea;
                model.ModerateArea = ModerateArea;
                model.SevereArea = SevereArea;
                model.CountyId = CountyId;
                model.Name = Name;
                try
                {
                    if (new T_PrairieDegradationBLL().Update(model))
                    {
                        return Json(new { Code = 0 });
                    }
                }
                catch
                {

                }
            }
            return Json(new { Code = 1 });
        }
        /// <summary>
        /// 编辑草地类型 大类功能已编辑
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        [System.Web.Mvc.HttpPost]
        public ActionResult EditGrassCategory(T_PrairieType model)
        {
            if (model != null)
            {
                try
                {
                    var BLL = new T_PrairieTypeBLL();
                    if (BLL.Update(model))
                    {
                        return Json(new { Code = 0 });
                    }
                }
                catch
                {

                }
            }
            return Json(new { Code = 1 });
        }

        #endregion
        #region 草地类型数据  退化类型   和 区分类型
        /// <summary>
        /// 通过字典类型Id 获取所属数据
        /// </summary>
        /// <param name="mainId"></param>
        /// <param name="Id"></param>
        /// <param name="enumID"></param>
        /// <returns></returns>
        public ActionResult DictionaryForTreeLoad(int? mainId, int Id = -1, int enumID = 1)
        {
            try
            {
                var BLL = new T_DictionaryBLL();
                // Id -1 and enumID 1 are the defaults when the tree asks for its first level. The
                // lookup itself is done by LoadChilds.
                List<TreeNode> nodes = BLL.LoadChilds(Id, enumID, mainId);
                if (nodes != null)
                {
                    // Wraps the nodes in the total/rows shape that GetData also uses. Null nodes
                    // or an exception give JSON null.
                    return Json(new { total = nodes.Count, rows = nodes });
                }
            }
            catch { }
            return Json(null);
        }
        #endregion

    }
}
