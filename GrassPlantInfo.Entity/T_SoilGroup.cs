/*
 * Holds a soil group record with its code and name, linked to a soil order by SoilOrderID, plus
 * audit fields.
 */
using System;
namespace GrassPlantInfo.Entity
{
	/// <summary>
	/// T_SoilGroup
	/// </summary>
	[Serializable]
	public class T_SoilGroup
	{
		   public T_SoilGroup()
		{}
		#region Model
		/// <summary>
		/// Audit fields keep explicit backing fields, while ids, code and name are auto-properties.
		/// CreateTime starts at local construction time and UpdateTime at DateTime.MinValue.
		/// </summary>
		private DateTime _createtime=DateTime.Now;
		private DateTime _UpdateTime;
		private bool _isdelete;
		private string _bak;
		private string _operator;
        public int SoilGroupID { get; set; }
        public int SoilOrderID { get; set; }
        public string SoilGroupCode { get; set; }
        public string SoilGroupName { get; set; }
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
