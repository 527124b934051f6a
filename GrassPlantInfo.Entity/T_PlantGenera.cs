/*
 * Holds one genus record that points to its family through FamilyID, with name, feature text and
 * audit fields; plants point to it through their nullable GeneraID.
 */
using System;
namespace GrassPlantInfo.Entity
{
	/// <summary>
	/// T_PlantGenera
	/// </summary>
	[Serializable]
	public class T_PlantGenera
	{
		   public T_PlantGenera()
		{}
		#region Model
		private int _generaid;
		/// <summary>
		/// Non-nullable, so a genus always carries a family id, which defaults to 0 when none is
		/// set; no check confirms that the family exists.
		/// </summary>
		private int _familyid;
		private string _generaname;
		private string _generafremdnessname;
		private string _generafeature;
		/// <summary>
		/// CreateTime starts at local construction time; UpdateTime stays DateTime.MinValue until
		/// assigned.
		/// </summary>
		private DateTime _createtime=DateTime.Now;
		private DateTime _UpdateTime;
		private bool _isdelete;
		private string _bak;
		private string _operator;
		public int GeneraID
		{
			set{ _generaid=value;}
			get{return _generaid;}
		}
		public int FamilyID
		{
			set{ _familyid=value;}
			get{return _familyid;}
		}
		public string GeneraName
		{
			set{ _generaname=value;}
			get{return _generaname;}
		}
		public string GeneraFremdnessName
		{
			set{ _generafremdnessname=value;}
			get{return _generafremdnessname;}
		}
		public string GeneraFeature
		{
			set{ _generafeature=value;}
			get{return _generafeature;}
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
