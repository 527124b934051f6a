/*
 * Binds the generic CRUD base to the overload city list entity and its SQL, with no extra methods.
 */
using GrassPlantInfo.DAL.SQLString;
using GrassPlantInfo.Entity;

namespace GrassPlantInfo.DAL.GrassStatisticsData
{
    public class T_OverloadCityListDAL : BaseDAL<T_OverloadCityList, int>
    {
        protected override BaseSQL GetSqlForModel { get { return new T_OverloadCityListSQL(); } }
    }
}
