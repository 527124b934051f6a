/*
 * Holds a soil order record with an id, a code, a name and audit fields; soil groups refer to it
 * by SoilOrderID.
 */
using System;
namespace GrassPlantInfo.Entity
{
	/// <summary>
	/// T_SoilOrder
	/// </summary>
	[Serializable]
	public class T_SoilOrder
	{
		   public T_SoilOrder()
		{}
		#region Model
		/// <summary>
		/// Both timestamps are nullable here, unlike in the group and subgroup types. CreateTime
		/// starts at local construction time, and UpdateTime starts as null.
		/// </summary>
		private DateTime? _createtime=DateTime.Now;
		private DateTime? _UpdateTime;
		private bool _isdelete;
		private string _bak;
		private string _operator;
        public int SoilOrderID { get; set; }
        public string SoilOrderCode { get; set; }
        public string SoilOrderName { get; set; }
        public DateTime? CreateTime
		{
			set{ _createtime=value;}
			get{return _createtime;}
		}
        public DateTime? UpdateTime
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
