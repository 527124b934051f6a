/*
 * Adds to the generic prairie type CRUD a lookup of one county's rows for a set of class ids.
 */
using GrassPlantInfo.DAL.SQLString;
using GrassPlantInfo.DataAccess;
using GrassPlantInfo.Entity;
using System.Collections.Generic;
using System.Linq;

namespace GrassPlantInfo.DAL.GrassStatisticsData
{
    public class T_PrairieTypeDAL : BaseDAL<T_PrairieType, int>
    {
        protected override BaseSQL GetSqlForModel { get { return new T_PrairieTypeSQL(); } }

        public List<T_PrairieType> GetListByIds(int[] ids, int mId)
        {
            if (ids != null && ids.Length > 0)
            {
                using (var db = GetDapper)
                {
                    // The ids are joined into the IN list as integer text, so {3, 7} gives
                    // "in(3,7)"; only the county is a bound parameter.
                    var sql = @"SELECT *
                                  FROM [GrassPlantInfo].[dbo].[T_PrairieType] where [EnumId] in(" + string.Join(",", ids) + ") AND [CountyId]=@mId";

                    return db.Query<T_PrairieType>(sql, new { mId = mId }).ToList();
                }
            }

            // Returns null, not an empty list, when ids is null or empty.
            return null;
        }

    }
}
