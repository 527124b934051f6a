/*
 * Holds a role record: an int id, a name, and audit fields for creation and update times, a
 * deletion flag, a note and an operator.
 */
using System;
namespace GrassPlantInfo.Entity
{
	/// <summary>
	/// T_Roles
	/// </summary>
	[Serializable]
	public class T_Roles
	{
		   public T_Roles()
		{}
		#region Model
		/// <summary>
		/// RoleID is 0 until assigned.
		/// </summary>
		private int _roleid;
		private string _rolename;
		/// <summary>
		/// CreateTime defaults to local time at construction; UpdateTime stays DateTime.MinValue
		/// and IsDelete stays false until assigned.
		/// </summary>
		private DateTime _createtime=DateTime.Now;
		private DateTime _UpdateTime;
		private bool _isdelete;
		private string _bak;
		private string _operator;
		public int RoleID
		{
			set{ _roleid=value;}
			get{return _roleid;}
		}
		public string RoleName
		{
			set{ _rolename=value;}
			get{return _rolename;}
		}
		public DateTime CreateTime
		{
			set{ _createtime=value;}
			get{return _createtime;}
		}
		public DateTime UpdateTime
		{
			set{ _UpdateTime=value;}
			get{return _UpdateTime;}
		}
		public bool IsDelete
		{
			set{ _isdelete=value;}
			get{return _isdelete;}
		}
		public string bak
		{
			set{ _bak=value;}
			get{return _bak;}
		}
		public string Operator
		{
			set{ _operator=value;}
			get{return _operator;}
		}
		#endregion Model

	}
}
