/*
 * Records the area and description of one quality grade in a county, keyed by enum id, with links
 * to county statistics and a dictionary entry.
 */
using System;

namespace GrassPlantInfo.Entity
{
    [Serializable]
    public class T_QualityGrade
    {
        public T_QualityGrade()
        {
            // Dictionary entry is created here; CountyStatistics starts null.
            this.T_Dictionary = new T_Dictionary();
        }

        public virtual int Id { get; set; }

        public virtual int EnumId { get; set; }

        public virtual Nullable<float> Area { get; set; }

        public virtual string Description { get; set; }

        public virtual int CountyId { get; set; }
        public virtual T_GrassCountyStatistics CountyStatistics { get; set; }
        public virtual T_Dictionary T_Dictionary { get; set; }
    }
}
