using System;

namespace GrassPlantInfo.Contract.DTO.Admin
{
	/// <summary>
	/// Carries one function entry with its controller and action names, used for permission checks.
	/// </summary>
	public class FunctionDto
	{
		private int _functionid;
		/// <summary>
		/// sys_Function - FunctionID
		/// </summary>
		public int FunctionID
		{
			get { return _functionid; }
			set { _functionid = value; }
		}
		private string _functionname;
		/// <summary>
		/// sys_Function - FunctionName
		/// </summary>
		public string FunctionName
		{
			get { return _functionname; }
			set { _functionname = value; }
		}
		private string _controllersname;
		/// <summary>
		/// sys_Function - ControllersName
		/// </summary>
		public string ControllersName
		{
			get { return _controllersname; }
			set { _controllersname = value; }
		}
		private string _actionname;
		/// <summary>
		/// sys_Function - ActionName
		/// </summary>
		public string ActionName
		{
			get { return _actionname; }
			set { _actionname = value; }
		}
		private int _parentid;
		/// <summary>
		/// sys_Function - ParentID
		/// </summary>
		public int ParentID
		{
			// Links to the parent function; entries form a tree through this id.
			get { return _parentid; }
			set { _parentid = value; }
		}
	    private int? _orderby;

	    /// <summary>
		/// sys_Function - OrderBy
		/// </summary>
		public int? OrderBy
		{
			// Nullable, so functions with no order value must be handled when sorting.
			get { return _orderby; }
			set { _orderby = value; }
		}
	    private DateTime? _createtime;
		/// <summary>
		/// sys_Function - CreateTime
		/// </summary>
		public DateTime? CreateTime
		{
			get { return _createtime; }
			set { _createtime = value; }
		}
	    private DateTime? _UpdateTime;
		/// <summary>
		/// sys_Function - UpdateTime
		/// </summary>
		public DateTime? UpdateTime
		{
			get { return _UpdateTime; }
			set { _UpdateTime = value; }
		}
		private string _operator;
		/// <summary>
		/// sys_Function - Operator
		/// </summary>
		public string Operator
		{
			get { return _operator; }
			set { _operator = value; }
		}
		private bool _isdelete;
		/// <summary>
		/// sys_Function - IsDelete
		/// </summary>
		public bool IsDelete
		{
			get { return _isdelete; }
			set { _isdelete = value; }
		}
		/// <summary>
		/// 是否有业务权限
		/// </summary>
		public bool IsValid { get; set; }

		/// <summary>
		/// Depth of the function in the tree; this class does not set it.
		/// </summary>
		public int FunctionLevel { get; set; }

		private string _memcode;
		/// <summary>
		/// sys_Function - MemCode
		/// </summary>
		public string MemCode
		{
			get { return _memcode; }
			set { _memcode = value; }
		}
	}
}
