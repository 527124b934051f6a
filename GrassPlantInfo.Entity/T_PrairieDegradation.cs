/*
 * Stores a county's grassland degradation areas, split into optional mild, moderate and severe
 * values, with an enum id, a name, and links to county statistics and a dictionary entry.
 */
using System;

namespace GrassPlantInfo.Entity
{
    [Serializable]
    public class T_PrairieDegradation
    {
        public T_PrairieDegradation()
        {
            // Only the dictionary link is pre-created; CountyStatistics is null until set.
            this.T_Dictionary = new T_Dictionary();
        }

        public virtual int Id { get; set; }

        public virtual int EnumId { get; set; }

        public virtual Nullable<float> MildArea { get; set; }

        public virtual Nullable<float> ModerateArea { get; set; }

        public virtual Nullable<float> SevereArea { get; set; }

        public virtual int CountyId { get; set; }

        public virtual string Name { get; set; }

        public virtual T_GrassCountyStatistics CountyStatistics { get; set; }
        public virtual T_Dictionary T_Dictionary { get; set; }
    }
}
