using System;
using System.Collections.Generic;

namespace GrassPlantInfo.Contract.DTO.Admin
{
	/// <summary>
	/// Role record that also carries the function list used to build its permissions.
	/// </summary>
	public class RolesDto
	{
		private int _roleid;
		/// <summary>
		/// sys_Roles - RoleID
		/// </summary>
		public int RoleID
		{
			get { return _roleid; }
			set { _roleid = value; }
		}
		private string _rolename;
		/// <summary>
		/// sys_Roles - RoleName
		/// </summary>
		public string RoleName
		{
			get { return _rolename; }
			set { _rolename = value; }
		}
		/// <summary>
		/// Defaults to the time the object is built.
		/// </summary>
		private DateTime _createtime=System.DateTime.Now;
		/// <summary>
		/// sys_Roles - CreateTime
		/// </summary>
		public DateTime CreateTime
		{
			get { return _createtime; }
			set { _createtime = value; }
		}
		/// <summary>
		/// Unset, this stays DateTime.MinValue.
		/// </summary>
		private DateTime _UpdateTime;
		/// <summary>
		/// sys_Roles - UpdateTime
		/// </summary>
		public DateTime UpdateTime
		{
			get { return _UpdateTime; }
			set { _UpdateTime = value; }
		}
		private bool _isdelete;
		/// <summary>
		/// sys_Roles - IsDelete
		/// </summary>
		public bool IsDelete
		{
			get { return _isdelete; }
			set { _isdelete = value; }
		}
		private string _bak;
		/// <summary>
		/// sys_Roles - bak
		/// </summary>
		public string bak
		{
			get { return _bak; }
			set { _bak = value; }
		}
		private string _operator;
		/// <summary>
		/// sys_Roles - Operator
		/// </summary>
		public string Operator
		{
			get { return _operator; }
			set { _operator = value; }
		}

		/// <summary>
		/// Null unless filled; a role with no functions may come as null or as an empty list.
		/// </summary>
		public List<FunctionDto> FunctionList { get; set; }
	}
}
