/*
 * Returns rows from T_GIS_RangeLandType with optional year and type filters, unpaged and
 * unordered.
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
    public class RangeLandTypeAreaDAL
    {
        #region 查询

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public List<RangeLandTypeDto> GetList(RangeLandTypeRequest query)
        {
            StringBuilder strSql = new StringBuilder();
            List<RangeLandTypeDto> list = new List<RangeLandTypeDto>();
            // Type is matched against the RangeLandType column, not a Type column. A null or empty
            // Year or Type leaves its clause out, and with both empty every row is returned.
            strSql.AppendFormat(@"select * from [dbo].[T_GIS_RangeLandType] where 1=1 {0} {1}"
                                            , string.IsNullOrEmpty(query.Year) ? "" : " and [Year]=@Year"
                                            , string.IsNullOrEmpty(query.Type) ? "" : " and [RangeLandType]=@Type"
                                            );

            using (DapperHelper dapper = DBContext.GetDapper())
            {
                list = dapper.Query<RangeLandTypeDto>(strSql.ToString(), query).ToList();
            }



            return list;
        }
        #endregion

    }
}
