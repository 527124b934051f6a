/*
 * Connects the generic CRUD base to prairie degradation records and their SQL, adding no methods.
 */
using GrassPlantInfo.DAL.SQLString;
using GrassPlantInfo.Entity;

namespace GrassPlantInfo.DAL.GrassStatisticsData
{
    public class T_PrairieDegradationDAL : BaseDAL<T_PrairieDegradation, int>
    {
        protected override BaseSQL GetSqlForModel { get { return new T_PrairieDegradationSQL(); } }
    }
}
