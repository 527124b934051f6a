/*
 * Carries a plant class row: ID, name, sort order, create and update times, a deletion flag and a
 * bak note, each behind a plain property over its own private field.
 */
using System;

namespace GrassPlantInfo.Contract.DTO.Admin
{
    [Serializable]
    public class PlantClassDto
    {
        private int _classId;
        private string _className;
        private int _orderId;
        /// <summary>
        /// Set to the current local time when the instance is constructed, so a new object already
        /// has a CreateTime; assigning null clears it, while UpdateTime starts as null.
        /// </summary>
        private DateTime? _createtime = System.DateTime.Now;
        private DateTime? _UpdateTime;
        private bool _isdelete;
        private string _bak;

        public int ClassId
        {
            set { _classId = value; }
            get { return _classId; }
        }
        public string ClassName
        {
            set { _className = value; }
            get { return _className; }
        }
        public int OrderId
        {
            set { _orderId= value; }
            get { return _orderId; }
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
    }
}
