/*
 * Carries a soil subgroup together with its group's and order's codes and names flattened in. Its
 * shape is the same as SoilSubGroupDto without the SoilCode property.
 */
using System;

namespace GrassPlantInfo.Contract.DTO.Admin
{
	/// <summary>
	/// SoilSubGroup:实体类
	/// </summary>
	[Serializable]
	public class SoilSubGroup
	{
		/// <summary>
		/// The empty constructor still runs the CreateTime initializer.
		/// </summary>
		public SoilSubGroup()
		{}
		#region Model
        public int SoilSubGroupID { get; set; }

	    /// <summary>
	    /// SoilGroupID is nullable, but SoilOrderID below is a plain int. A subgroup can therefore
	    /// have no group yet still report order 0.
	    /// </summary>
	    public int? SoilGroupID { get; set; }

        public string SoilSubGroupCode { get; set; }

        public string SoilSubGroupName { get; set; }

		/// <summary>
		/// Defaults to local DateTime.Now at construction. UpdateTime defaults to
		/// DateTime.MinValue.
		/// </summary>
		private DateTime _createtime=System.DateTime.Now;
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
        /// The order and group codes and names are copies for display. No code here keeps them in
        /// step with the ids.
        /// </summary>
        public int SoilOrderID { get; set; }

        public string SoilOrderCode { get; set; }

        public string SoilOrderName { get; set; }

        public string SoilGroupCode { get; set; }

        public string SoilGroupName { get; set; }

	    #endregion Model

	}
}
