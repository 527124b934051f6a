/*
 * Exposes the inherited BaseService operations for T_OverloadRateList records through
 * T_OverloadRateListDAL, adding nothing.
 */
using GrassPlantInfo.DAL.GrassStatisticsData;
using GrassPlantInfo.Entity;

namespace GrassPlantInfo.Service.GrassStatisticsData
{
    public class T_OverloadRateListBLL : BaseService<T_OverloadRateListDAL, T_OverloadRateList, int>
    {
    }
}
