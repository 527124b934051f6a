/*
 * Serializable record linking a user ID to a role ID, with creation and update times, a delete
 * flag, a free-text bak field and an operator string. Each is exposed through a property backed by
 * its own private field, with no validation.
 */
using System;

namespace GrassPlantInfo.Entity
{
    [Serializable]
    public class R_User_Roles
    {
        public R_User_Roles()
        { }
        private int _userrolerelationid;
        private int _userid;
        private int _roleid;
        /// <summary>
        /// Set to DateTime.Now, in local time, when the object is constructed; any later assignment
        /// through CreateTime replaces it.
        /// </summary>
        private DateTime _createtime = System.DateTime.Now;
        /// <summary>
        /// Unlike the creation time this has no initializer, so it stays DateTime.MinValue until
        /// set.
        /// </summary>
        private DateTime _UpdateTime;
        /// <summary>
        /// Defaults to false, so a new link counts as not deleted.
        /// </summary>
        private bool _isdelete;
        private string _bak;
        private string _operator;
        /// <summary>
        /// 
        /// </summary>
        public int UserRoleRelationID
        {
            set { _userrolerelationid = value; }
            get { return _userrolerelationid; }
        }
        /// <summary>
        /// 
        /// </summary>
        public int UserID
        {
            set { _userid = value; }
            get { return _userid; }
        }
        /// <summary>
        /// 
        /// </summary>
        public int RoleID
        {
            set { _roleid = value; }
            get { return _roleid; }
        }
        /// <summary>
        /// 
        /// </summary>
        public DateTime CreateTime
        {
            set { _createtime = value; }
            get { return _createtime; }
        }
        /// <summary>
        /// 
        /// </summary>
        public DateTime UpdateTime
        {
            set { _UpdateTime = value; }
            get { return _UpdateTime; }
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
        public string bak
        {
            set { _bak = value; }
            get { return _bak; }
        }
        /// <summary>
        /// 
        /// </summary>
        public string Operator
        {
            set { _operator = value; }
            get { return _operator; }
        }
    }
}
