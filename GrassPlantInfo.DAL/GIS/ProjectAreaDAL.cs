/*
 * Returns rows from T_GIS_ProjectArea, with up to three optional request filters narrowing the
 * result, unpaged and unordered.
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
    public class ProjectAreaDAL
    {
        #region 查询

        /// <summary>
        /// 治理面积信息
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public List<ProjectAreaDto> GetList(ProjectAreaRequest query)
        {
            StringBuilder strSql = new StringBuilder();
            List<ProjectAreaDto> list = new List<ProjectAreaDto>();
            // Each of Year, Type and AdminArea adds its clause only when it is non-empty, so with
            // only Type set the condition becomes where 1=1 and [Type]=@Type. AdminArea is
            // compared with the County column, and Dapper binds all three from query by name.
            strSql.AppendFormat(@"select * from [dbo].[T_GIS_ProjectArea] where 1=1 {0} {1} {2}"
                                            , string.IsNullOrEmpty(query.Year) ? "" : " and [Year]=@Year"
                                            , string.IsNullOrEmpty(query.Type) ? "" : " and [Type]=@Type "
                                            , string.IsNullOrEmpty(query.AdminArea) ? "" : " and [County]=@AdminArea"
                                            );

            using (DapperHelper dapper = DBContext.GetDapper())
            {
                list = dapper.Query<ProjectAreaDto>(strSql.ToString(), query).ToList();
            }



            return list;
        }
        #endregion

    }
}
