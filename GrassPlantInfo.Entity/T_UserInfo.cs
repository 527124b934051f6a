/*
 * Holds one user account: display name, login name, password string, last login time, an integer
 * status and the shared audit fields. All values are plain get/set pairs with no checks or
 * conversion.
 */
using System;
namespace GrassPlantInfo.Entity
{
	/// <summary>
	/// T_UserInfo
	/// </summary>
	[Serializable]
	public class T_UserInfo
	{
               public T_UserInfo()
		{}
		#region Model
		private int _userid;
		private string _username;
		private string _loginname;
		private string _password;
		/// <summary>
		/// Nullable, so a missing login time stays null rather than DateTime.MinValue.
		/// </summary>
		private DateTime? _logintime;
		/// <summary>
		/// Status is a bare int, 0 until assigned; its meanings are not defined in this type.
		/// </summary>
		private int _status;
		/// <summary>
		/// CreateTime takes local time when the object is built.
		/// </summary>
		private DateTime _createtime=DateTime.Now;
		private DateTime _UpdateTime;
		private bool _isdelete;
		private string _bak;
		private string _operator;
		public int UserID
		{
			set{ _userid=value;}
			get{return _userid;}
		}
		public string UserName
		{
			set{ _username=value;}
			get{return _username;}
		}
		public string LoginName
		{
			set{ _loginname=value;}
			get{return _loginname;}
		}
		public string Password
		{
			set{ _password=value;}
			get{return _password;}
		}
		public DateTime? LoginTime
		{
			set{ _logintime=value;}
			get{return _logintime;}
		}
		public int Status
		{
			set{ _status=value;}
			get{return _status;}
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
