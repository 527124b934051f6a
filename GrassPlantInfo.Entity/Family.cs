/*
 * Plain serializable record for one family row, holding an integer key, a name, creation and
 * update times and a delete flag in auto-properties with no checks.
 */
using System;

namespace GrassPlantInfo.Entity
{
    [Serializable]
    public class Family
    {
        public Family()
        { }
        #region Model
        /// <summary>
        /// 
        /// </summary>
        public int FamilyId
        {
            set;
            get;
        }
        /// <summary>
        /// 
        /// </summary>
        public string FamilyName
        {
            set;
            get;
        }
        /// <summary>
        /// 
        /// </summary>
        public DateTime CreateTime
        {
            set;
            get;
        }
        /// <summary>
        /// 
        /// </summary>
        public DateTime UpdateTime
        {
            set;
            get;
        }
        /// <summary>
        /// 
        /// </summary>
        public bool IsDelete
        {
            // Defaults to false, and both DateTime properties stay at DateTime.MinValue until they
            // are set.
            set;
            get;
        }
        #endregion Model

    }
}
