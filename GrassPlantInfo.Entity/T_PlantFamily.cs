/*
 * Holds one plant family record: its name, the FamilyFremdnessName text and feature text, plus the
 * same audit fields as the plant and genus types.
 */
using System;
namespace GrassPlantInfo.Entity
{
	/// <summary>
	/// T_PlantFamily
	/// </summary>
	[Serializable]
	public class T_PlantFamily
	{
		   public T_PlantFamily()
		{}
		#region Model
		/// <summary>
		/// Plain int key, 0 until assigned; the genus type refers to it through its own FamilyID.
		/// </summary>
		private int _familyid;
		private string _familyname;
		private string _familyfremdnessname;
		private string _familyfeature;
		/// <summary>
		/// Unlike the genus and plant types, both timestamps here are nullable. CreateTime starts
		/// at local DateTime.Now, while UpdateTime starts as null instead of DateTime.MinValue.
		/// </summary>
		private DateTime? _createtime=DateTime.Now;
		private DateTime? _UpdateTime;
		private bool _isdelete;
		private string _bak;
		private string _operator;
		public int FamilyID
		{
			set{ _familyid=value;}
			get{return _familyid;}
		}
		public string FamilyName
		{
			set{ _familyname=value;}
			get{return _familyname;}
		}
		public string FamilyFremdnessName
		{
			set{ _familyfremdnessname=value;}
			get{return _familyfremdnessname;}
		}
		public string FamilyFeature
		{
			set{ _familyfeature=value;}
			get{return _familyfeature;}
		}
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
