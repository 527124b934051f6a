/*
 * Carries a plant record for web display: the plant's own name fields, feature, distribution and
 * feed value, together with its genus and family names, features, FamilyFremdnessName and
 * GeneraFremdnessName, plus image data. Most string properties read through Extension.ToStr
 * instead of returning the field directly, while FamilyName, GeneraName, bak and Operator return
 * exactly what was set. Nothing in the class links GeneraID or FamilyID to the name and feature
 * fields, so callers must fill each one. CreateTime starts at the local construction time, and
 * UpdateTime starts at DateTime.MinValue.
 */
using System;
using System.Collections.Generic;
using GrassPlantInfo.Entity;
using GrassPlantInfo.Utility;

namespace GrassPlantInfo.Contract.DTO.Web
{
    public class PlantInfo
    {
        #region Model
        private int _plantid;
        private int _generaid;
        private string _plantname;
        private string _plantfremdnessname;
        private string _plantothername;
        private string _plantfeature;
        private string _distribution;
        private string _feedvalue;
        private DateTime _createtime = System.DateTime.Now;
        private DateTime _UpdateTime;
        private bool _isdelete;
        private string _bak;
        private string _operator;
        public int PlantID
        {
            set { _plantid = value; }
            get { return _plantid; }
        }
        /// <summary>
        /// An int with no default, so an unset genus reads 0, and FamilyID behaves the same way.
        /// </summary>
        public int GeneraID
        {
            set { _generaid = value; }
            get { return _generaid; }
        }
        public string PlantName
        {
            // The setter stores the raw value, and Extension.ToStr is applied on every read but
            // never on write, so whatever ToStr does happens at read time while the field keeps
            // the input as given.
            get { return Extension.ToStr(_plantname); }
            set
            {
                _plantname = value;
            }
        }
        public string PlantFremdnessName
        {
            get { return Extension.ToStr(_plantfremdnessname); }
            set
            {
                _plantfremdnessname = value;
            }
        }
        public string PlantOtherName
        {
            get { return Extension.ToStr(_plantothername); }
            set
            {
                _plantothername = value;
            }
        }
        public string PlantFeature
        {
            get { return Extension.ToStr(_plantfeature); }
            set
            {
                _plantfeature = value;
            }
        }
        public string Distribution
        {
            get { return Extension.ToStr(_distribution); }
            set
            {
                _distribution = value;
            }
        }
        public string FeedValue
        {
            get { return Extension.ToStr(_feedvalue); }
            set
            {
                _feedvalue = value;
            }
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
        /// 科ID
        /// </summary>
        public int FamilyID
        {
            get; set;
        }
        /// <summary>
        /// 科
        /// </summary>
        public string FamilyName
        {
            // FamilyName and GeneraName are auto-properties without Extension.ToStr, so a null set
            // here is returned as null, unlike FamilyFeature or GeneraFeature.
            get; set;
        }
        /// <summary>
        /// 科特征
        /// </summary>
        private string _FamilyFeature;
        public string FamilyFeature
        {
            get { return Extension.ToStr(_FamilyFeature); }
            set
            {
                _FamilyFeature = value;
            }
        }
        /// <summary>
        /// 科别名
        /// </summary>
        private string _FamilyFremdnessName;
        public string FamilyFremdnessName
        {
            get { return Extension.ToStr(_FamilyFremdnessName); }
            set
            {
                _FamilyFremdnessName = value;
            }
        }
        /// <summary>
        ///属
        /// </summary>
        public string GeneraName
        {
            get; set;
        }
        /// <summary>
        /// 属特征
        /// </summary>
        private string _GeneraFeature;
        public string GeneraFeature
        {
            get { return Extension.ToStr(_GeneraFeature); }
            set
            {
                _GeneraFeature = value;
            }
        }
        /// <summary>
        /// 属别名
        /// </summary>
        private string _GeneraFremdnessName;
        public string GeneraFremdnessName
        {
            get { return Extension.ToStr(_GeneraFremdnessName); }
            set
            {
                _GeneraFremdnessName = value;
            }
        }
        /// <summary>
        /// 图片集合
        /// </summary>
        private List<T_Image> _imgList;
        /// <summary>
        /// Has no initializer, so ImgList reads null until a list is assigned, unlike
        /// PageListResponseBase.rows, which creates an empty list on first read.
        /// </summary>
        public List<T_Image> ImgList
        {
            get { return _imgList; }
            set { _imgList = value; }
        } 
        /// <summary>
        /// 图片名
        /// </summary>
        private string _imgName;
        /// <summary>
        /// ImgName and ImgPath hold a single image's name and folder separately from ImgList, and
        /// no code here keeps them in step with the list.
        /// </summary>
        public string ImgName
        {
            get { return Extension.ToStr(_imgName); }
            set
            {
                _imgName = value;
            }
        }
        /// <summary>
        /// 图片路径
        /// </summary>
        private string _imgpath;
        public string ImgPath
        {
            get { return Extension.ToStr(_imgpath); }
            set
            {
                _imgpath = value;
            }
        }
        #endregion Model
    }
}
