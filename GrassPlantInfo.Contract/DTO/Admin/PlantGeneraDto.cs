/*
 * Carries a plant genus row that is linked to a family through FamilyID, plus copies of the
 * family's name, feature and FamilyFremdnessName for display. The genus fields sit behind explicit
 * backing fields, while the three family fields are auto-properties that are filled separately.
 */
using System;

namespace GrassPlantInfo.Contract.DTO.Admin
{
    [Serializable]
    public class PlantGeneraDto
    {
        #region Model
        private int _generaid;
        private int _familyid;
        private string _generaname;
        private string _generafremdnessname;
        private string _generafeature;
        /// <summary>
        /// Non-nullable here, unlike in PlantFamilyDto: CreateTime starts at the local construction
        /// time and UpdateTime starts at DateTime.MinValue, and neither can be null.
        /// </summary>
        private DateTime _createtime = System.DateTime.Now;
        private DateTime _UpdateTime;
        private bool _isdelete;
        private string _bak;
        private string _operator;
        public int GeneraID
        {
            set { _generaid = value; }
            get { return _generaid; }
        }
        public int FamilyID
        {
            set { _familyid = value; }
            get { return _familyid; }
        }
        public string GeneraName
        {
            set { _generaname = value; }
            get { return _generaname; }
        }
        public string GeneraFremdnessName
        {
            set { _generafremdnessname = value; }
            get { return _generafremdnessname; }
        }
        public string GeneraFeature
        {
            set { _generafeature = value; }
            get { return _generafeature; }
        }
        public DateTime CreateTime
        {
            set { _createtime = value; }
            get { return _createtime; }
        }
        public DateTime UpdateTime
        {
            set { _UpdateTime = value; }
            get { return _UpdateTime; }
        }
        public bool IsDelete
        {
            set { _isdelete = value; }
            get { return _isdelete; }
        }
        public string bak
        {
            set { _bak = value; }
            get { return _bak; }
        }
        public string Operator
        {
            set { _operator = value; }
            get { return _operator; }
        }

        /// <summary>
        /// Nothing links these to FamilyID: changing FamilyID leaves FamilyName, FamilyFeature and
        /// FamilyFremdnessName as they were, so callers must fill them from the same family row.
        /// </summary>
        public string FamilyName
        {
            get;set;
        }
        public string FamilyFeature
        {
            get;set;
        }
        public string FamilyFremdnessName
        {
            get; set;
        }
        #endregion Model
    }
}
