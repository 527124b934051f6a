namespace GrassPlantInfo.Entity
{
    /// <summary>
    /// T_DictionaryType 实体类。
    /// </summary>
    public class T_DictionaryType
    {
        /// <summary>
        /// Virtual members let a mapping layer wrap this type.
        /// </summary>
        public T_DictionaryType()
        { }
        #region Model

        /// <summary>
        /// type_id
        /// </summary>
        public virtual int TypeId { get; set; }

        /// <summary>
        /// type_name
        /// </summary>
        public virtual string TypeName { get; set; }

        #endregion Model

    }
}
