/*
 * Serializable statistics record for a county: many nullable float areas, a herd count, creating
 * and modifying users and dates, a version number, three overload figures, four strings and four
 * lists of related records. Every property is virtual with no body logic, so a subclass or runtime
 * proxy can override any of them.
 */
using System;
using System.Collections.Generic;

namespace GrassPlantInfo.Entity
{
    [Serializable]
    public class T_GrassCountyStatistics
    {
        #region Model

        /// <summary>
        /// Nullable key, so a new record can leave StatisticsId null, and code must not assume it
        /// has a value.
        /// </summary>
        public virtual int? StatisticsId { get; set; }
        /// <summary>
        /// Areas are float, so sums over many counties can lose precision; adding 0.1f ten times
        /// does not give exactly 1.0f.
        /// </summary>
        public virtual float? TotalArea { get; set; }
        public virtual float? StateOwnedArea { get; set; }
        public virtual float? CollectiveArea { get; set; }
        public virtual float? VegetationCoverage { get; set; }
        public virtual float? ContractArea { get; set; }
        public virtual float? ContractStateArea { get; set; }
        public virtual float? ContractCollectiveArea { get; set; }
        public virtual float? ImmovableArea { get; set; }
        public virtual float? NaturalArea { get; set; }
        public virtual float? StateRanchArea { get; set; }
        public virtual float? ReformedArea { get; set; }
        public virtual float? ToCollectiveArea { get; set; }
        public virtual float? NoticedArea { get; set; }
        public virtual float? CompleteNotNoticeArea { get; set; }
        public virtual float? EcologicalRedLineArea { get; set; }
        public virtual float? VariousProtectedArea { get; set; }
        public virtual float? ProhibitedZoneArea { get; set; }
        public virtual float? RestrictedDevelopArea { get; set; }
        public virtual float? KeyDevelopArea { get; set; }
        public virtual float? optimizeDevelopArea { get; set; }
        public virtual int? LivestockHerdsNumber { get; set; }
        public virtual int? CreateUser { get; set; }
        public virtual DateTime? CreateDate { get; set; }
        public virtual int? LastModifyUser { get; set; }
        public virtual DateTime? LastModifyDate { get; set; }
        /// <summary>
        /// Only a nullable int; nothing in the class increments or checks it.
        /// </summary>
        public virtual int? Version { get; set; }
        public virtual float? OverloadLittle { get; set; }
        public virtual float? OverloadMiddle { get; set; }
        public virtual float? OverloadGreat { get; set; }

        public virtual string grasstypearea { get; set; }
        public virtual string weightarea { get; set; }
        public virtual string grassdegenarea { get; set; }
        public virtual string grassoverloadcitylist { get; set; }

        /// <summary>
        /// Creater and LastModifyer are object references alongside the integer CreateUser and
        /// LastModifyUser, and the class does not keep the two in step.
        /// </summary>
        public virtual T_UserInfo Creater { get; set; }

        public virtual T_UserInfo LastModifyer { get; set; }

        /// <summary>
        /// The lists default to null, not empty, so code that adds items must create the list
        /// first.
        /// </summary>
        public virtual List<T_PrairieType> T_PrairieTypeList { get; set; }

        public virtual List<T_QualityGrade> T_QualityGradeList { get; set; }

        public virtual List<T_PrairieDegradation> T_PrairieDegradationList { get; set; }

        public virtual List<T_OverloadCityList> T_OverloadCityList { get; set; }
        #endregion Model
    }
}
