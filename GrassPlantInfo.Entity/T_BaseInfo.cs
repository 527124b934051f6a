/*
 * Serializable record of a base information entry: an integer key, name, title and value strings,
 * an optional integer type, an optional creation time and a spare Bak1 string. Each sits behind a
 * property over its own private field, with no checks.
 */
using System;
namespace GrassPlantInfo.Entity
{
    /// <summary>
    /// T_BaseInfo:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class T_BaseInfo
    {
        public T_BaseInfo()
        { }
        #region Model
        private int _baseid;
        private string _name;
        private string _title;
        private string _value;
        /// <summary>
        /// Nullable, so an entry with no type reads as null rather than 0; code that compares Type
        /// must handle the null case.
        /// </summary>
        private int? _type;
        /// <summary>
        /// Nullable and without an initializer, unlike the creation time in R_User_Roles, so it
        /// stays null until assigned.
        /// </summary>
        private DateTime? _createtime;
        private string _bak1;
        /// <summary>
        /// 
        /// </summary>
        public int BaseID
        {
            set { _baseid = value; }
            get { return _baseid; }
        }
        /// <summary>
        /// 
        /// </summary>
        public string Name
        {
            set { _name = value; }
            get { return _name; }
        }
        /// <summary>
        /// 
        /// </summary>
        public string Title
        {
            set { _title = value; }
            get { return _title; }
        }
        /// <summary>
        /// 
        /// </summary>
        public string Value
        {
            set { _value = value; }
            get { return _value; }
        }
        /// <summary>
        /// 
        /// </summary>
        public int? Type
        {
            set { _type = value; }
            get { return _type; }
        }
        /// <summary>
        /// 
        /// </summary>
        public DateTime? CreateTime
        {
            set { _createtime = value; }
            get { return _createtime; }
        }
        /// <summary>
        /// 
        /// </summary>
        public string Bak1
        {
            set { _bak1 = value; }
            get { return _bak1; }
        }
        #endregion Model

    }
}
