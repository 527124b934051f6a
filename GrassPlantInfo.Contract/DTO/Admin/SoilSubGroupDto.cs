/*
 * Carries a soil subgroup with its parent group and order data flattened alongside. It matches
 * SoilSubGroup plus an extra SoilCode string.
 */
using System;

namespace GrassPlantInfo.Contract.DTO.Admin
{
	/// <summary>
	/// SoilSubGroup:实体类
	/// </summary>
	[Serializable]
	public class SoilSubGroupDto
	{
		/// <summary>
		/// The empty constructor still triggers the _createtime initializer.
		/// </summary>
		public SoilSubGroupDto()
		{ }
		#region Model
	    public int SoilSubGroupID { get; set; }

	    /// <summary>
	    /// Nullable, so a null here means no group is linked.
	    /// </summary>
	    public int? SoilGroupID { get; set; }

	    public string SoilSubGroupCode { get; set; }
	    /// <summary>
	    /// SoilCode is separate from SoilSubGroupCode. Nothing here links or derives one from the
	    /// other.
	    /// </summary>
	    public string SoilCode { get; set; }

	    public string SoilSubGroupName { get; set; }

	    /// <summary>
	    /// Set to local DateTime.Now when built. UpdateTime is non-nullable and starts at
	    /// DateTime.MinValue.
	    /// </summary>
	    private DateTime _createtime = System.DateTime.Now;
		public DateTime CreateTime
		{
            get { return _createtime; }
            set { _createtime = value; }
		}
		private DateTime _UpdateTime;
		public DateTime UpdateTime
		{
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

	    /// <summary>
	    /// A plain int defaulting to 0, unlike the nullable SoilGroupID.
	    /// </summary>
	    public int SoilOrderID { get; set; }

        /// <summary>
        /// The order and group names and codes are denormalized copies, only as current as whatever
        /// filled them.
        /// </summary>
        public string SoilOrderCode { get; set; }

        public string SoilOrderName { get; set; }

        public string SoilGroupCode { get; set; }

        public string SoilGroupName { get; set; }

	    #endregion Model
	}
}
