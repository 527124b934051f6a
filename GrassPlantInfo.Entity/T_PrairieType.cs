/*
 * Records the area and description of one grassland type in a county, with an enum id, a Pid
 * integer, and links to county statistics and a dictionary entry.
 */
using System;

namespace GrassPlantInfo.Entity
{
    [Serializable]
    public class T_PrairieType
    {
        public T_PrairieType()
        {
            // Pre-creates the dictionary entry so it is non-null.
            this.T_Dictionary = new T_Dictionary();
        }

        public virtual int Id { get; set; }

        public virtual int EnumId { get; set; }

        public virtual Nullable<float> Area { get; set; }

        public virtual string Description { get; set; }

        public virtual int CountyId { get; set; }

        public virtual int Pid { get; set; }
        public virtual T_GrassCountyStatistics CountyStatistics { get; set; }
        public virtual T_Dictionary T_Dictionary { get; set; }
    }
}
