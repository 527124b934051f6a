/*
 * Reads every dictionary type row through one shared DAL and turns each row into a tree node with
 * the same order and count, so the result is a flat list with no nesting.
 */
using System.Collections.Generic;
using GrassPlantInfo.DAL.Admin;
using GrassPlantInfo.Model.DTO.Admin;

namespace GrassPlantInfo.Service
{
    /// <summary>
    /// T_SYS_DictionaryType
    /// </summary>
    public static class DictionaryTypeService
    {
        private static readonly DictionaryTypeDAL dal = new DictionaryTypeDAL();
        
        public static IEnumerable<DictionaryTree> GetTypes()
        {
            var list = dal.GetList();
            List<DictionaryTree> tree = new List<DictionaryTree>();
            list.ForEach(x =>
                {
                    // Each node takes its Id from TypeId and its Text from TypeName, and is
                    // created expanded ("open") and unchecked; an empty DAL list gives an empty
                    // tree, not null.
                    tree.Add(
                         new DictionaryTree() { Id = x.TypeId, Text = x.TypeName, State = "open", Checked = false }
                        );
                });

            return tree;
        }
    }
}
