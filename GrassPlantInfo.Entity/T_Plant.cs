/*
 * Holds one plant record: names, feature text, distribution and feed value, with an optional genus
 * link through GeneraID. It also carries audit fields for creation and update times, a deletion
 * flag, a note and an operator. IsDelete is only a flag, and the object stays intact when it is
 * set.
 */
using System;
namespace GrassPlantInfo.Entity
{
	/// <summary>
	/// T_Plant
	/// </summary>
	[Serializable]
	public class T_Plant
	{
		public T_Plant()
		{}
		#region Model
		private int _plantid;
		/// <summary>
		/// Nullable so a plant can exist without a genus; by contrast, T_PlantGenera.GeneraID is a
		/// plain int.
		/// </summary>
		private int? _generaid;
		private string _plantname;
		private string _plantfremdnessname;
		private string _plantothername;
		private string _plantfeature;
		private string _distribution;
		private string _feedvalue;
		/// <summary>
		/// Set to local DateTime.Now when the object is built, so an unassigned CreateTime records
		/// when the object was constructed.
		/// </summary>
		private DateTime _createtime=DateTime.Now;
		/// <summary>
		/// Left at default(DateTime), which is DateTime.MinValue, until assigned.
		/// </summary>
		private DateTime _UpdateTime;
		private bool _isdelete;
		private string _bak;
		private string _operator;
		public int PlantID
		{
			set{ _plantid=value;}
			get{return _plantid;}
		}
		public int? GeneraID
		{
			set{ _generaid=value;}
			get{return _generaid;}
		}
		public string PlantName
		{
			set{ _plantname=value;}
			get{return _plantname;}
		}
		public string PlantFremdnessName
		{
			set{ _plantfremdnessname=value;}
			get{return _plantfremdnessname;}
		}
		public string PlantOtherName
		{
			set{ _plantothername=value;}
			get{return _plantothername;}
		}
		public string PlantFeature
		{
			set{ _plantfeature=value;}
			get{return _plantfeature;}
		}
		public string Distribution
		{
			set{ _distribution=value;}
			get{return _distribution;}
		}
		public string FeedValue
		{
			set{ _feedvalue=value;}
			get{return _feedvalue;}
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
