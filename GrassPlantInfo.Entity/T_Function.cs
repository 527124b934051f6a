/*
 * Serializable record of one function entry tied to a controller name and an action name, placed
 * in a tree through ParentID and FunctionLevel and ordered by an optional OrderBy. It also carries
 * creation and update times, an operator ID, a delete flag, a MemCode string and an IsValid flag.
 * Nothing in the class enforces the tree shape or the ordering.
 */
using System;

namespace GrassPlantInfo.Entity
{
    [Serializable]
    public class T_Function
    {
        public T_Function()
        {
        }
        private int _functionid;
        private string _functionname;
        private string _controllersname;
        private string _actionname;
        /// <summary>
        /// Non-nullable, so an unset parent reads as 0; code building the tree has to decide how to
        /// treat ParentID 0.
        /// </summary>
        private int _parentid;
        /// <summary>
        /// Nullable, so an unordered entry holds null; sorting on OrderBy must place nulls
        /// explicitly, because null does not compare as 0.
        /// </summary>
        private int? _orderby;
        private DateTime? _createtime;
        private DateTime? _UpdateTime;
        /// <summary>
        /// Operator is an int? here, whereas R_User_Roles and T_Image keep Operator as a string, so
        /// the same name holds different types across entities.
        /// </summary>
        private int? _operator;
        /// <summary>
        /// IsDelete and IsValid are separate flags that both default to false, so a new function is
        /// not deleted but also not valid until IsValid is set.
        /// </summary>
        private bool _isdelete;
        private string _memcode;
        /// <summary>
        /// ID
        /// </summary>
        public int FunctionID
        {
            set { _functionid = value; }
            get { return _functionid; }
        }
        /// <summary>
        /// 功能名称
        /// </summary>
        public string FunctionName
        {
            set { _functionname = value; }
            get { return _functionname; }
        }
        /// <summary>
        /// 控制器名称
        /// </summary>
        public string ControllersName
        {
            set { _controllersname = value; }
            get { return _controllersname; }
        }
        /// <summary>
        /// 操作名称
        /// </summary>
        public string ActionName
        {
            set { _actionname = value; }
            get { return _actionname; }
        }
        /// <summary>
        /// 父有ID
        /// </summary>
        public int ParentID
        {
            set { _parentid = value; }
            get { return _parentid; }
        }
        /// <summary>
        /// 排序
        /// </summary>
        public int? OrderBy
        {
            set { _orderby = value; }
            get { return _orderby; }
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
        public DateTime? UpdateTime
        {
            set { _UpdateTime = value; }
            get { return _UpdateTime; }
        }
        /// <summary>
        /// 
        /// </summary>
        public int? Operator
        {
            set { _operator = value; }
            get { return _operator; }
        }
        /// <summary>
        /// 
        /// </summary>
        public bool IsDelete
        {
            set { _isdelete = value; }
            get { return _isdelete; }
        }
        /// <summary>
        /// 
        /// </summary>
        public string MemCode
        {
            set { _memcode = value; }
            get { return _memcode; }
        }
        /// <summary>
        /// 是否可用？
        /// </summary>
        public bool IsValid { get; set; }

        /// <summary>
        /// 层级，顶级为1
        /// </summary>
        public int FunctionLevel { get; set; }
    }
}
