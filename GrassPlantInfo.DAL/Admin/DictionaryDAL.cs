/*
 * Loads dictionary entries from T_Dictionary, either the whole table or only the entries of one
 * type, on a connection that is opened and disposed within each call.
 */
using GrassPlantInfo.Contract.DTO.Admin;
using GrassPlantInfo.DataAccess;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace GrassPlantInfo.DAL.Admin
{
    /// <summary>
    /// 字典 DAL
    /// </summary>
    public class DictionaryDAL
    {
        /// <summary>
        /// 获取信息列表
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public List<DictionaryDto> GetAll(int id)
        {
            List<DictionaryDto> result = new List<DictionaryDto>();
            StringBuilder sbSQL = new StringBuilder();

            // An id of -1 selects every row; any other value filters on typeid, so id 3 produces
            // "where a.typeid = 3". Neither branch applies an IsDelete condition.
            if (id == -1)
            {
                sbSQL.AppendFormat("select * from T_Dictionary with(nolock)");
            }
            else
            {
                sbSQL.AppendFormat(string.Format(
                    @"select * from T_Dictionary a with(nolock)  
	                            where a.typeid = {0}", id));
            }
            using (var dapper = DBContext.GetDapper())
            {
                result = dapper.Query<DictionaryDto>(sbSQL.ToString(),
                    null).ToList();
            }
            return result;
        }
    }
}
