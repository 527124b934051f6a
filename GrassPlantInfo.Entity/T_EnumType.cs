using System;
using System.Collections.Generic;

namespace GrassPlantInfo.Entity
{
    /// <summary>
    /// T_EnumType 实体类。
    /// </summary>
    [Serializable]
    public class T_EnumType
    {
        public T_EnumType()
        { }
        #region Model

        /// <summary>
        /// id
        /// </summary>
        public virtual int Id { get; set; }
        /// <summary>
        /// 枚举名
        /// </summary>
        public virtual string EnumName { get; set; }
        /// <summary>
        /// 枚举类型说明
        /// </summary>
        public virtual string Description { get; set; }
        /// <summary>
        /// 带层级
        /// </summary>
        public virtual bool EnableLevel { get; set; }
        /// <summary>
        /// 带分组
        /// </summary>
        public virtual bool EnableGroup { get; set; }
        /// <summary>
        /// Items of this type; the list may be null until loaded.
        /// </summary>
        public virtual IList<T_Dictionary> Dictionarys { get; set; }
        #endregion Model

    }
}
