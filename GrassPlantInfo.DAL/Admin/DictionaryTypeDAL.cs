/*
 * Returns every row of T_DictionaryType with no filter or paging, read with nolock on a connection
 * that is opened and disposed within the call.
 */
using GrassPlantInfo.DataAccess;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using GrassPlantInfo.Model.DTO.Admin;

namespace GrassPlantInfo.DAL.Admin
{
    /// <summary>
    /// 字典类型 DAL
    /// </summary>
    public class DictionaryTypeDAL
    {
        /// <summary>
        /// 获取页面数据
        /// </summary>
        public List<DictionaryTypeDto> GetList()
        {
            List<DictionaryTypeDto> result = new List<DictionaryTypeDto>();

            StringBuilder sbSQL = new StringBuilder();
            sbSQL.AppendFormat("select * from T_DictionaryType with(nolock)");

            using (var dapper = DBContext.GetDapper())
            {
                result = dapper.Query<DictionaryTypeDto>(sbSQL.ToString(),
                    null).ToList();
            }
            return result;
        }
    }
}
