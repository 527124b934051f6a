/*
 * Binds the generic CRUD base to the overload rate list entity and its SQL; nothing else is added.
 */
using GrassPlantInfo.DAL.SQLString;
using GrassPlantInfo.Entity;
namespace GrassPlantInfo.DAL.GrassStatisticsData
{
    public class T_OverloadRateListDAL : BaseDAL<T_OverloadRateList, int>
    {
        protected override BaseSQL GetSqlForModel { get { return new T_OverloadRateListSQl(); } }
    }
}
