using GrassPlantInfo.DAL.GrassStatisticsData;
using GrassPlantInfo.Entity;


namespace GrassPlantInfo.Service.GrassStatisticsData
{
    /// <summary>
    /// T_EnumType
    /// </summary>
    public class T_EnumTypeBLL : BaseService<GrassPlantInfo.DAL.GrassStatisticsData.T_EnumTypeDAL, T_EnumType, int>
    {
    }
}
