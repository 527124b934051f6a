/*
 * Links a city name and an integer Type to a county through CountyId, with navigation properties
 * to county statistics and a dictionary entry.
 */
using System;

namespace GrassPlantInfo.Entity
{
    /// <summary>
    /// 超载放牧地市
    /// </summary>
    [Serializable]
    public class T_OverloadCityList
    {
        public T_OverloadCityList()
        {
            // Starts with a fresh dictionary object so that property is non-null; CountyStatistics
            // stays null until set.
            this.T_Dictionary = new T_Dictionary();
        }
        public virtual int Id { get; set; }
        public virtual int Type { get; set; }
        public virtual string CityName { get; set; }
        public virtual int CountyId { get; set; }
        public virtual T_GrassCountyStatistics CountyStatistics { get; set; }
        public virtual T_Dictionary T_Dictionary { get; set; }
    }
}
