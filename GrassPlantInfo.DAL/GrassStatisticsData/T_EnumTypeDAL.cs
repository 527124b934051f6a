/*
 * Gives the generic CRUD base its enum type SQL and adds no queries of its own.
 */
using GrassPlantInfo.DAL.SQLString;
using GrassPlantInfo.Entity;

namespace GrassPlantInfo.DAL.GrassStatisticsData
{
    public class T_EnumTypeDAL : BaseDAL<T_EnumType, int>
    {
        protected override BaseSQL GetSqlForModel { get { return new T_EnumTypeSQl(); } }
    }
}
