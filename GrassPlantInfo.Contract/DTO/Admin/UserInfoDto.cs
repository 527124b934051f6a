/*
 * Carries a user account with login data, a numeric status, timestamps and role details, and adds
 * read-only text views for display. Statustxt and CreateTimetxt are recomputed on every read from
 * Status and CreateTime, so they always follow the current values. RolesList, RoleName and RoleID
 * are independent auto-properties, and nothing in the class keeps them consistent.
 */
using System;
using System.Collections.Generic;
using GrassPlantInfo.Contract.Enum;

namespace GrassPlantInfo.Contract.DTO.Admin
{
    [Serializable]
    public class UserInfoDto
    {
        #region Model
        private int _userid;
        private string _username;
        private string _loginname;
        private string _password;
        private DateTime? _logintime;
        private int _status;
        /// <summary>
        /// Set to the local construction time; UpdateTime and LoginTime get no default, so they
        /// read DateTime.MinValue and null respectively until assigned.
        /// </summary>
        private DateTime _createtime = DateTime.Now;
        private DateTime _updatetime;
        private bool _isdelete;
        private string _bak;
        private string _operator;
        public int UserID
        {
            set { _userid = value; }
            get { return _userid; }
        }
        public string UserName
        {
            set { _username = value; }
            get { return _username; }
        }
        public string LoginName
        {
            set { _loginname = value; }
            get { return _loginname; }
        }
        public string Password
        {
            set { _password = value; }
            get { return _password; }
        }
        public DateTime? LoginTime
        {
            set { _logintime = value; }
            get { return _logintime; }
        }
        public int Status
        {
            set { _status = value; }
            get { return _status; }
        }
        public DateTime CreateTime
        {
            set { _createtime = value; }
            get { return _createtime; }
        }
        public DateTime UpdateTime
        {
            set { _updatetime = value; }
            get { return _updatetime; }
        }
        public bool IsDelete
        {
            set { _isdelete = value; }
            get { return _isdelete; }
        }
        public string bak
        {
            set { _bak = value; }
            get { return _bak; }
        }
        public string Operator
        {
            set { _operator = value; }
            get { return _operator; }
        }


        /// <summary>
        /// 检测控件ID
        /// </summary>
        public string ControlId { get; set; }


        /// <summary>
        /// Only Status 1, the value of EnumUserStaus.YES, gives the available text; 0 and any other
        /// number, such as 2 or -1, give the unavailable text.
        /// </summary>
        public string Statustxt
        {
            get
            {
                if (Status == (int)EnumUserStaus.YES)
                {
                    return "可用";
                }
                else
                {
                    return "不可用";
                }

            }
        }

        /// <summary>
        /// Uses a 24-hour clock and a four-digit year; on a new object this shows the construction
        /// time.
        /// </summary>
        public string CreateTimetxt
        {
            get
            {
                return CreateTime.ToString("yyyy-MM-dd HH:mm:ss");
            }
        }
        /// <summary>
        /// 角色列表
        /// </summary>
        public List<RolesDto> RolesList { get; set; }
        /// <summary>
        /// A single role name and ID kept beside RolesList; they are not derived from it, and
        /// RolesList reads null until a list is assigned.
        /// </summary>
        public string RoleName { get; set; }
        public int RoleID { get; set; }
        #endregion Model
    }
}
