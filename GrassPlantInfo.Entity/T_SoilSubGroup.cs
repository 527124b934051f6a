/*
 * Holds a soil subgroup record with its subgroup code, a separate SoilCode, a name and audit
 * fields, optionally linked to a soil group.
 */
using System;
namespace GrassPlantInfo.Entity
{
	/// <summary>
	/// T_SoilSubGroup
	/// </summary>
	[Serializable]
	public class T_SoilSubGroup
	{
		   public T_SoilSubGroup()
		{}
		#region Model
		/// <summary>
		/// CreateTime starts at local construction time; UpdateTime stays DateTime.MinValue until
		/// assigned.
		/// </summary>
		private DateTime _createtime=DateTime.Now;
		private DateTime _UpdateTime;
		private bool _isdelete;
		private string _bak;
		private string _operator;
        public int SoilSubGroupID { get; set; }
        /// <summary>
        /// Nullable, so a subgroup may exist with no group; by contrast, the group type's own
        /// SoilOrderID is a plain int.
        /// </summary>
        public Nullable<int> SoilGroupID { get; set; }
        public string SoilSubGroupCode { get; set; }
        public string SoilCode { get; set; }
        public string SoilSubGroupName { get; set; }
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
