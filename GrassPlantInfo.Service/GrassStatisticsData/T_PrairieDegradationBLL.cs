/*
 * Binds each statistics entity to its DAL through BaseService, so these classes inherit their data
 * operations. Only the grassland-type service adds a method, a filtered list lookup. DictionaryKey
 * gives three categories fixed integer values.
 */
using GrassPlantInfo.DAL.GrassStatisticsData;
using GrassPlantInfo.Entity;
using System.Collections.Generic;

namespace GrassPlantInfo.Service.GrassStatisticsData
{
    /// <summary>
    /// 草地退化统计表
    /// </summary>
    public class T_PrairieDegradationBLL : BaseService<T_PrairieDegradationDAL, T_PrairieDegradation, int> { }

    /// <summary>
    /// 草地类型统计表
    /// </summary>
    public class T_PrairieTypeBLL : BaseService<T_PrairieTypeDAL, T_PrairieType, int> {
        /// <summary>
        /// 获取草地类型列表
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="mId"></param>
        /// <returns></returns>
        public List<T_PrairieType> GetListByIds(int[] ids, int mId) {
            // Passes both arguments unchanged to the inherited ModelDAL; this class adds no
            // filtering or checks of its own.
            return ModelDAL.GetListByIds(ids, mId);
        }
    }

    /// <summary>
    /// 草地等级统计表
    /// </summary>
    public class T_QualityGradeBLL : BaseService<T_QualityGradeDAL, T_QualityGrade, int> { }

    /// <summary>
    /// 牲畜超载状况统计表
    /// </summary>
    public class T_OverloadCityListBLL : BaseService<T_OverloadCityListDAL, T_OverloadCityList, int> { }

    /// <summary>
    /// Each member has an explicit value, so reordering or inserting members does not change the
    /// numbers already in use.
    /// </summary>
    public enum DictionaryKey
    {
        PrairieType = 1,
        QualityGrade = 2,
        PrairieDegradation = 3
    }
}
