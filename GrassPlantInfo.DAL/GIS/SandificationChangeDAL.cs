/*
 * Returns rows of the desertification change table, optionally narrowed by YearInterval and
 * ChangeTrend from the request. Each filter is added to the SQL only when its field is non-empty,
 * and Dapper binds both values from the request object.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

using GrassPlantInfo.Contract.DTO.GIS;
using GrassPlantInfo.Contract.DTO.GIS.Query;
using GrassPlantInfo.DataAccess;
namespace GrassPlantInfo.DAL.GIS
{
    /// <summary>
    /// 沙化土地变化信息
    /// </summary>
    public class SandificationChangeDAL
    {
        public List<SandificationChangeDto> GetList(SandificationChangeRequest query)
        {
            StringBuilder strSqlq = new StringBuilder();
            List<SandificationChangeDto> SandificationChangeDtos = new List<SandificationChangeDto>();
            strSqlq.AppendFormat(@"select * from [dbo].[T_GIS_SandificationChange] where 1=1 {0} {1}",
                string.IsNullOrEmpty(query.YearInterval) ? "" : " and [YearInterval]=@YearInterval",
                string.IsNullOrEmpty(query.ChangeTrend) ? "" : " and [ChangeTrend]=@ChangeTrend");
            using (var db = DBContext.GetDapper())
            {
                // With both fields empty, every row comes back, in no set order.
                SandificationChangeDtos = db.Query<SandificationChangeDto>(strSqlq.ToString(),query).ToList();            
            }
            return SandificationChangeDtos;
        }

    }
}
