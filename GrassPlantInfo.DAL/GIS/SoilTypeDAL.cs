/*
 * Reads soil type rows from one table, filtered by year only when the request's Year is non-empty,
 * through a connection opened and disposed per call.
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
    /// 土壤预警指标数据空间库
    /// </summary>
    public class SoilTypeDAL
    {
        public List<SoilTypeDto> GetAreaList(SoilTypeAreaRequest query)
        {
            StringBuilder strSqlq = new StringBuilder();
            List<SoilTypeDto> SoilTypes = new List<SoilTypeDto>();
            // The "1=1" keeps the text valid whether or not the year clause is appended; an empty
            // Year returns all rows.
            strSqlq.AppendFormat(@"select * from [dbo].[T_GIS_SoilType] where 1=1 {0} ", string.IsNullOrEmpty(query.Year) ? "" : " and [Year]=@Year");
            using (var db = DBContext.GetDapper())
            {
                SoilTypes = db.Query<SoilTypeDto>(strSqlq.ToString(), query).ToList();
            }
            return SoilTypes;
        }
    }
}
