/*
 * Records one overload-rate entry for a county: an enum id, county name, optional area and
 * description, and navigation to county statistics and a dictionary entry.
 */
using System;

namespace GrassPlantInfo.Entity
{
    [Serializable]
    public class T_OverloadRateList
    {
        public T_OverloadRateList()
        {
            // Creates the dictionary entry up front; CountyStatistics is left null.
            this.T_Dictionary = new T_Dictionary();
        }

        public virtual int Id { get; set; }
        public virtual int EnumId { get; set; }
        public virtual string CountyName { get; set; }
        public virtual Nullable<float> Area { get; set; }
        public virtual string Description { get; set; }
        public virtual int CountyId { get; set; }
        public virtual T_GrassCountyStatistics CountyStatistics { get; set; }
        public virtual T_Dictionary T_Dictionary { get; set; }
    }
}
