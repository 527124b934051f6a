/*
 * Carries a base information row and builds image URLs from ImgPath and ImgName. ImgUrl and
 * SmallImgUrl are recomputed on each read, so they follow any later change to either property.
 */
using System;
using GrassPlantInfo.CommonTools;
using GrassPlantInfo.Contract.Enum;

namespace GrassPlantInfo.Contract.DTO.Web
{
    [Serializable]
    public class BaseInfoDto
    {
        #region Model
        private int _baseid;
        private string _name;
        private string _title;
        private string _value;
        private int? _type;
        private DateTime? _createtime;
        private string _bak1;

        public string ImgPath { get; set; }
        public string ImgName { get; set; }
        public int BaseID
        {
            set { _baseid = value; }
            get { return _baseid; }
        }
        public string Name
        {
            set { _name = value; }
            get { return _name; }
        }
        public string Title
        {
            set { _title = value; }
            get { return _title; }
        }
        public string Value
        {
            set { _value = value; }
            get { return _value; }
        }
        public int? Type
        {
            set { _type = value; }
            get { return _type; }
        }
        public DateTime? CreateTime
        {
            set { _createtime = value; }
            get { return _createtime; }
        }
        public string Bak1
        {
            set { _bak1 = value; }
            get { return _bak1; }
        }

        //路径
        public string ImgUrl
        {
            get
            {
                // ImgName is used as a format string. EnumImgSize.ORIGINAL.ToString("d") gives
                // "1", so ImgPath "p" and ImgName "a_{0}.jpg" yield ConfigInfo.ImgPath +
                // "p/a_1.jpg". A null ImgName makes string.Format throw.
                return ConfigInfo.ImgPath + ImgPath + "/" + string.Format(ImgName, EnumImgSize.ORIGINAL.ToString("d")); //原图路径
            }
        }
        //小图路径
        public string SmallImgUrl
        {
            get
            {
                // Works the same way as ImgUrl but with SMALL, whose "d" form is "2", giving
                // "p/a_2.jpg" in that example.
                return ConfigInfo.ImgPath + ImgPath + "/" + string.Format(ImgName, EnumImgSize.SMALL.ToString("d")); //小图路径
            }
        }
        #endregion Model
    }
}
