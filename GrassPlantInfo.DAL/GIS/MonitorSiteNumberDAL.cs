/*
 * Returns rows from T_GIS_MonitorSite through a DapperHelper, optionally filtered by year, with no
 * paging or ordering.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using GrassPlantInfo.Contract;
using GrassPlantInfo.DataAccess;
using GrassPlantInfo.Contract.DTO.GIS;
using GrassPlantInfo.Contract.DTO.GIS.Query;

namespace GrassPlantInfo.DAL.GIS
{
    public class MonitorSiteNumberDAL
    {
        #region 查询

        /// <summary>
        /// 监测点信息
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public List<MonitorSiteNumberDto> GetList(MonitorSiteRequest query)
        {
            StringBuilder strSql = new StringBuilder();
            List<MonitorSiteNumberDto> list = new List<MonitorSiteNumberDto>();
            // A null or empty Year leaves only 1=1, so every row is returned. Otherwise @Year is
            // bound from the Year property of query. The 1=1 lets the optional clause always begin
            // with and.
            strSql.AppendFormat(@"select * from [dbo].[T_GIS_MonitorSite] where 1=1 {0} "
                                            , string.IsNullOrEmpty(query.Year) ? "" : " and [Year]=@Year");


            using (DapperHelper dapper = DBContext.GetDapper())
            {
                list = dapper.Query<MonitorSiteNumberDto>(strSql.ToString(), query).ToList();
            }



            return list;
        }
        #endregion

    }
}
