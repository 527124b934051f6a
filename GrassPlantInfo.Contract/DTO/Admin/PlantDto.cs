/*
 * Carries one plant record together with the family and genus fields a screen needs. Some parts
 * are flattened from the plant, and some from its family and genus. Timestamps, a delete flag, an
 * operator and an image list travel with it. The type has no behaviour beyond its default values.
 */
using System;
using System.Collections.Generic;
using GrassPlantInfo.Entity;

namespace GrassPlantInfo.Contract.DTO.Admin
{
	/// <summary>
	/// plant:实体类
	/// </summary>
	[Serializable]
	public class PlantDto
	{
		/// <summary>
		/// Explicit empty constructor. The field initializer on _createtime still runs whenever it
		/// is called.
		/// </summary>
		public PlantDto()
		{ 
		}
		#region Model
		private int _plantid;
		public int PlantID
		{
			get{ return _plantid; }
			set{ _plantid = value; }
		}
		/// <summary>
		/// GeneraID and FamilyID are independent ints, so a caller can set a FamilyID that does not
		/// match the genus.
		/// </summary>
		private int _generaid;
		public int GeneraID
		{
			get{ return _generaid; }
			set{ _generaid = value; }
		}
        /// <summary>
        /// FamilyID and GeneraName use auto-properties, while their neighbours use explicit fields.
        /// Both behave the same to callers.
        /// </summary>
        public int FamilyID { get; set; }
		private string _plantname;
		public string PlantName
		{
			get{ return _plantname; }
			set{ _plantname = value; }
		}
		private string _plantfremdnessname;
		public string PlantFremdnessName
		{
			get{ return _plantfremdnessname; }
			set{ _plantfremdnessname = value; }
		}
		private string _plantothername;
		public string PlantOtherName
		{
			get{ return _plantothername; }
			set{ _plantothername = value; }
		}
		private string _plantfeature;
		public string PlantFeature
		{
			get{ return _plantfeature; }
			set{ _plantfeature = value; }
		}
		private string _distribution;
		public string Distribution
		{
			get{ return _distribution; }
			set{ _distribution = value; }
		}
		private string _feedvalue;
		public string FeedValue
		{
			get{ return _feedvalue; }
			set{ _feedvalue = value; }
		}

        /// <summary>
        /// The family and genus fields that follow repeat data from the parent taxa. They are only
        /// as current as whatever filled them.
        /// </summary>
        private string _familyName;
        public string FamilyName
        {
            get { return _familyName; }
            set { _familyName = value; }
        }

        private string _familyFeature;
        public string FamilyFeature
        {
            get { return _familyFeature; }
            set { _familyFeature = value; }
        }

        private string _familyFremdnessName;
        public string FamilyFremdnessName
        {
            get { return _familyFremdnessName; }
            set { _familyFremdnessName = value; }
        }

        public string GeneraName { get; set; }

        /// <summary>
        /// 属
        /// </summary>
        private string _generaFeature;
        public string GeneraFeature
        {
            get { return _generaFeature; }
            set { _generaFeature = value; }
        }

        private string _generaFremdnessName;

        public string GeneraFremdnessName
        {
            get { return _generaFremdnessName; }
            set { _generaFremdnessName = value; }
        }


		/// <summary>
		/// Defaults to DateTime.Now, local time, taken when the object is built. A deserialized or
		/// mapped object gets whatever value the source supplies.
		/// </summary>
		private DateTime _createtime=System.DateTime.Now;
		public DateTime CreateTime
		{
			get{ return _createtime; }
			set{ _createtime = value; }
		}
		/// <summary>
		/// Not nullable and not initialized, so an unset UpdateTime is DateTime.MinValue rather
		/// than null.
		/// </summary>
		private DateTime _UpdateTime;
		public DateTime UpdateTime
		{
			get{ return _UpdateTime; }
			set{ _UpdateTime = value; }
		}
		/// <summary>
		/// IsDelete defaults to false, so a new object counts as not deleted.
		/// </summary>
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
        /// Stays null unless assigned. Callers should check before iterating.
        /// </summary>
        private List<T_Image> _imgList;
        public List<T_Image> ImgList
        {
            get { return _imgList; }
            set { _imgList = value; }
        }
		#endregion Model

	}
}
