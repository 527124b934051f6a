/*
 * Feeds the dictionary admin page with JSON built by hand from Json.NET objects. It provides a
 * flat list of dictionary types and a grid of dictionary entries, where each row carries its
 * parent's id in "_parentId" so the client can nest rows. GetTree and GetAll currently build the
 * same output.
 */
using GrassPlantInfo.Admin.Common;
using GrassPlantInfo.Admin.Filter;
using GrassPlantInfo.Contract.DTO.Admin;
using GrassPlantInfo.Service;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace GrassPlantInfo.Admin.Controllers
{
    public class DictionaryController : BaseController
    {
        /// <summary>
        /// Only this page action carries AccountFilter; the data actions below have no filter of
        /// their own.
        /// </summary>
        [AccountFilter]
        public ActionResult Index()
        {
            return View();
        }

        /// <summary>
        /// MVC writes a return value that is not an ActionResult by calling ToString on it, which
        /// for a JArray yields its JSON text.
        /// </summary>
        public JArray GetTypes()
        {
            var types = DictionaryTypeService.GetTypes();
            return new JArray(types.Select(
                         o => new JObject {
                        new JProperty("id" , o.Id) ,
                        new JProperty("text" ,o.Text) ,
                        new JProperty("state" ,o.State),
                        new JProperty("checked" ,o.Checked)
                }));
        }

        public JObject GetTree()
        {
            var dictionaries = DictionaryService.GetAll(-1);
            // "total" is the count of every entry returned, since no paging is applied.
            return new JObject {
                    new JProperty("total", dictionaries.Count()),
                    new JProperty("rows",new JArray(dictionaries.Select(
                         o => new JObject {
                        new JProperty("id" , o.Id) ,
                        new JProperty("name" , o.Name),
                        new JProperty("_parentId" , o.PId) ,
                        new JProperty("value" , o.Value)
                }))
            )};
        }

        /// <summary>
        /// Same call and same row shape as GetTree, so both return identical JSON.
        /// </summary>
        public JObject GetAll()
        {
            var results = DictionaryService.GetAll(-1);
            return new JObject {
                    new JProperty("total", results.Count()),
                    new JProperty("rows",new JArray(results.Select(
                         o => new JObject
                         {
                            new JProperty("id" , o.Id) ,
                            new JProperty("name" , o.Name),
                            new JProperty("_parentId" , o.PId) ,
                            new JProperty("value" , o.Value)
                         }
                     ))
            )};
        }

    }
}
