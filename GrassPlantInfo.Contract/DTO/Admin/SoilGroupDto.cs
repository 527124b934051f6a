/*
 * Carries one soil group row, plus its parent soil order's code and name flattened in for display.
 * Audit fields sit beside the group's own keys.
 */
using System;

namespace GrassPlantInfo.Contract.DTO.Admin
{
	/// <summary>
	/// SoilGroup:实体类
	/// </summary>
	[Serializable]
	public class SoilGroupDto
	{
		/// <summary>
		/// The empty constructor still runs the _createtime initializer.
		/// </summary>
		public SoilGroupDto()
		{ }
		#region Model
	    public int SoilGroupID { get; set; }

	    public int SoilOrderID { get; set; }

        public string SoilGroupCode { get; set; }

        public string SoilGroupName { get; set; }

		/// <summary>
		/// Set to DateTime.Now, local time, at construction. If the caller never overwrites it, the
		/// object's creation time is what gets stored.
		/// </summary>
		private DateTime _createtime=System.DateTime.Now;
		public DateTime CreateTime
		{
			get{ return _createtime; }
			set{ _createtime = value; }
		}
		/// <summary>
		/// Non-nullable, so an unset value is DateTime.MinValue.
		/// </summary>
		private DateTime _UpdateTime;
		public DateTime UpdateTime
		{
			get{ return _UpdateTime; }
			set{ _UpdateTime = value; }
		}
		private bool _isdelete;
		public bool IsDelete
		{
			get{ return _isdelete; }
			set{ _isdelete = value; }
		}
		private string _bak;
		public string bak
		{
			get{ return _bak; }
			set{ _bak = value; }
		}
		private string _operator;
		public string Operator
		{
			get{ return _operator; }
			set{ _operator = value; }
		}

        /// <summary>
        /// Copies of the parent order's data. Nothing checks them against SoilOrderID.
        /// </summary>
        public string SoilOrderCode { get; set; }

        public string SoilOrderName { get; set; }

	    #endregion Model
	}
}
