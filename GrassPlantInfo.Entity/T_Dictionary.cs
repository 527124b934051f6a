using System;

namespace GrassPlantInfo.Entity
{
    /// <summary>
    /// T_Dictionary 实体类。
    /// </summary>
    [Serializable]
    public class T_Dictionary
    {
        /// <summary>
        /// Virtual members let a mapping layer wrap this type.
        /// </summary>
        public T_Dictionary()
        { }
        #region Model

        /// <summary>
        /// id
        /// </summary>
        public virtual int Id { get; set; }
        /// <summary>
        /// 枚举类型ID
        /// </summary>
        public virtual int TypeId { get; set; }
        /// <summary>
        /// 枚举项显示名称
        /// </summary>
        public virtual string Name { get; set; }
        /// <summary>
        /// 枚举项值
        /// </summary>
        public virtual string Value { get; set; }
        /// <summary>
        /// 枚举项整数值
        /// </summary>
        public virtual int? IntValue { get; set; }
        /// <summary>
        /// 枚举项浮点值
        /// </summary>
        public virtual double? FloatValue { get; set; }
        /// <summary>
        /// 组ID
        /// </summary>
        public virtual int? GroupId { get; set; }
        /// <summary>
        /// 枚举项排序
        /// </summary>
        public virtual int Sort { get; set; }
        /// <summary>
        /// Pid and IsLeafNode build a tree of items; that applies when the type has EnableLevel
        /// set.
        /// </summary>
        public virtual int? Pid { get; set; }
        public virtual bool IsLeafNode { get; set; }

        /// <summary>
        /// selected is a view flag kept on the entity, not a dictionary property.
        /// </summary>
        public virtual bool selected { get; set; }
        /// <summary>
        /// Link back to the owning type, matching TypeId.
        /// </summary>
        public virtual T_EnumType T_EnumType { get; set; }
        #endregion Model
    }
}
