/*
 * Builds one level of a dictionary tree for a given parent id and dictionary type. When a county
 * is given, it also attaches that county's prairie type areas to the leaf children. Dictionary
 * rows are read first; then the matching T_PrairieType rows are fetched by EnumId and merged into
 * the nodes.
 */
using GrassPlantInfo.DAL.SQLString;
using GrassPlantInfo.DataAccess;
using GrassPlantInfo.Entity;
using System;
using System.Collections.Generic;
using System.Linq;
namespace GrassPlantInfo.DAL.GrassStatisticsData
{
    public class T_DictionaryDAL : BaseDAL<T_Dictionary, int>
    {
        public int eType { get; set; }
        protected override BaseSQL GetSqlForModel { get { return new T_DictionarySQL(); } }

        public List<TreeNode> LoadChildsPrairieType(int pid, int? mainId)
        {
            List<TreeNode> treeNodes = null;
            List<T_Dictionary> tDictionaries = null;
            using (var db = GetDapper)
            {
                var sql = @"SELECT [Id]
                                ,[Name]
                                ,[IsLeafNode]
                            FROM [GrassPlantInfo].[dbo].[T_Dictionary] where [TypeId]=@TypeId AND [Pid]=@Pid";
                tDictionaries = db.Query<T_Dictionary>(sql, new { TypeId = eType, Pid = pid }).ToList();
            }

            // If there are no child rows, treeNodes stays null instead of becoming an empty list.
            if (tDictionaries != null && tDictionaries.Count() > 0)
            {
                treeNodes = tDictionaries.Select(t => new TreeNode()
                {
                    Id = t.Id,
                    NodeText = t.Name,
                    state = "closed"
                }).ToList();

                // Without a mainId (county) the leaf children stay closed, with no Area.
                var ids = tDictionaries.Where(i => i.IsLeafNode == true).Select(i => i.Id).ToArray();
                if (ids.Length > 0 && mainId.HasValue)
                {
                    var prairieTypeDAL = new T_PrairieTypeDAL();
                    var listPrairieType = prairieTypeDAL.GetListByIds(ids, mainId.Value);
                    if (listPrairieType.Count > 0)
                    {
                        foreach (var item in listPrairieType)
                        {
                            // GetListByIds returns only rows whose EnumId is in ids, and every id
                            // came from tDictionaries, so a node is always found. If a county has
                            // two rows for one class, the later row overwrites the earlier one.
                            var node = treeNodes.FirstOrDefault(i => i.Id == item.EnumId);
                            node.Area = item.Area;
                            node.ItemId = item.Id;
                            node.state = "open";
                            node._parentId = pid;
                        }
                    }
                }
            }

            return treeNodes;
        }

    }
}
