/*
 * Carries a plant family row: ID, name, FamilyFremdnessName, feature text, timestamps, a deletion
 * flag, a bak note and the operator, each property reading and writing its own field without
 * checks.
 */
using System;

namespace GrassPlantInfo.Contract.DTO.Admin
{
    [Serializable]
    public class PlantFamilyDto
    {
        #region Model
        private int _familyid;
        private string _familyname;
        private string _familyfremdnessname;
        private string _familyfeature;
        /// <summary>
        /// Defaults to the local time at construction, while UpdateTime has no default and stays
        /// null until set, so a fresh object has a CreateTime but no UpdateTime.
        /// </summary>
        private DateTime? _createtime=DateTime.Now;
        private DateTime? _UpdateTime;
        /// <summary>
        /// Reads false on a new instance until it is set.
        /// </summary>
        private bool _isdelete;
        private string _bak;
        private string _operator;
        public int FamilyID
        {
            set { _familyid = value; }
            get { return _familyid; }
        }
        public string FamilyName
        {
            set { _familyname = value; }
            get { return _familyname; }
        }
        public string FamilyFremdnessName
        {
            set { _familyfremdnessname = value; }
            get { return _familyfremdnessname; }
        }
        public string FamilyFeature
        {
            set { _familyfeature = value; }
            get { return _familyfeature; }
        }
        public DateTime? CreateTime
        {
            set { _createtime = value; }
            get { return _createtime; }
        }
        public DateTime? UpdateTime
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
        #endregion Model
    }
}
