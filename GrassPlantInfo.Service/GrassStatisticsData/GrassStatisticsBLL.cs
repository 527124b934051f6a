using GrassPlantInfo.DAL.GrassStatisticsData;
using GrassPlantInfo.Entity;


namespace GrassPlantInfo.Service.GrassStatisticsData
{
    /// <summary>
    /// 草 地 数 据 业 务 类
    /// </summary>
    public class GrassStatisticsBLL : BaseService<GrassPlantInfo.DAL.GrassStatisticsData.GrassStatisticsDAL, T_GrassCountyStatistics, int>
    {
        /// <summary>
        /// 整合填充
        /// </summary>
        /// <param name="eKey">主键</param>
        public T_GrassCountyStatistics LoadAllDataIntoModel(int eKey)
        {
            // Loads the county statistics record for this key together with its related data
            // through the DAL.
            return ModelDAL.LoadAllDataIntoModel(eKey);
        } 
    }
}
