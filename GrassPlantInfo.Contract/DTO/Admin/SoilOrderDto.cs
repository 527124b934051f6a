/*
 * Carries one soil order row with its code, name and audit fields. It has no behaviour beyond the
 * default timestamp.
 */
using System;

namespace GrassPlantInfo.Contract.DTO.Admin
{
	/// <summary>
	/// SoilOrder:实体类
	/// </summary>
	[Serializable]
	public class SoilOrderDto
	{
		public int SoilOrderID { get; set; }

        public string SoilOrderCode { get; set; }

        public string SoilOrderName { get; set; }
		/// <summary>
		/// Nullable, yet it starts at DateTime.Now. It is null only if a caller or serializer
		/// explicitly sets null.
		/// </summary>
		private DateTime? _createtime = System.DateTime.Now;
		public DateTime? CreateTime
		{
            get { return _createtime; }
            set { _createtime = value; }
		}
		/// <summary>
		/// Nullable and uninitialized, so it stays null until set. This differs from the
		/// non-nullable UpdateTime in the group classes.
		/// </summary>
		private DateTime? _UpdateTime;
	    public DateTime? UpdateTime {
	        get { return _UpdateTime; }
	        set { _UpdateTime = value; }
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
	}
}
