/*
 * Serializable record of an image attached to an object by integer ObjID, with a numeric Type, a
 * path and name, a main-image flag, a delete flag, an operator string and a creation time.
 * Properties are plain get/set over private fields.
 */
using System;

namespace GrassPlantInfo.Entity
{
    [Serializable]
    public class T_Image
    {
        public T_Image()
        { }
        private int _imgid;
        private int _objid;
        /// <summary>
        /// Plain int with no fixed set of values enforced; it defaults to 0.
        /// </summary>
        private int _type;
        private bool _isdelete;
        private string _operator;
        private string _imgpath;
        /// <summary>
        /// Defaults to false, and nothing here ensures that only one image per ObjID has IsMain
        /// set.
        /// </summary>
        private bool _ismain;
        private string _imgname;
        /// <summary>
        /// Set to DateTime.Now, in local time, whenever an instance is constructed, so a record
        /// filled by a mapper that never assigns CreateTime keeps the construction moment rather
        /// than a stored time.
        /// </summary>
        private DateTime _createtime = DateTime.Now;
        /// <summary>
        /// 
        /// </summary>
        public int ImgID
        {
            set { _imgid = value; }
            get { return _imgid; }
        }
        /// <summary>
        /// 
        /// </summary>
        public int ObjID
        {
            set { _objid = value; }
            get { return _objid; }
        }
        /// <summary>
        /// 
        /// </summary>
        public DateTime CreateTime
        {
            set { _createtime = value; }
            get { return _createtime; }
        }
        /// <summary>
        /// 
        /// </summary>
        public int Type
        {
            set { _type = value; }
            get { return _type; }
        }
        /// <summary>
        /// 
        /// </summary>
        public bool IsDelete
        {
            set { _isdelete = value; }
            get { return _isdelete; }
        }
        /// <summary>
        /// 
        /// </summary>
        public string Operator
        {
            set { _operator = value; }
            get { return _operator; }
        }
        /// <summary>
        /// 
        /// </summary>
        public string ImgPath
        {
            set { _imgpath = value; }
            get { return _imgpath; }
        }
        /// <summary>
        /// 
        /// </summary>
        public bool IsMain
        {
            set { _ismain = value; }
            get { return _ismain; }
        }
        /// <summary>
        /// 
        /// </summary>
        public string ImgName
        {
            set { _imgname = value; }
            get { return _imgname; }
        }
    }
}
