using GrassPlantInfo.Contract.DTO.Admin;
using GrassPlantInfo.Entity;
using System.Collections.Generic;
using GrassPlantInfo.Utility;

namespace GrassPlantInfo.Contract.DTO.Web
{
    /// <summary>
    /// 其他植被
    /// </summary>
    public class Biohazard
    {

        /// <summary>
        /// 其他植被ID
        /// </summary>
        public int BioId { get; set; }
        /// <summary>
        /// 排序ID
        /// </summary>
        public string OrderId { get; set; }
        /// <summary>
        /// 其他植被名字
        /// </summary>
        private string _bioName;
        /// <summary>
        /// Reads go through Extension.ToStr, so the value returned may differ from the raw value
        /// stored.
        /// </summary>
        public string BioName
        {
            get { return Extension.ToStr(_bioName); }
            set
            {
                _bioName = value;
            }
        }
        /// <summary>
        /// 科ID
        /// </summary>
        public string FamilyId { get; set; }
        /// <summary>
        /// 属ID
        /// </summary>
        public string GenusId { get; set; }
        /// <summary>
        /// 其他植被别名
        /// </summary>
        public string BioAlias { get; set; }
        /// <summary>
        /// 拉丁名
        /// </summary>
        public string BioLatinName { get; set; }
        /// <summary>
        /// 植物特征
        /// </summary>
        public string Feature { get; set; }
        /// <summary>
        /// 生长习性
        /// </summary>
        public string Habit { get; set; }
        /// <summary>
        /// 植物分布
        /// </summary>
        public string Distribution { get; set; }
        /// <summary>
        /// 其他植被分布图URL
        /// </summary>
        public string DistributionMap { get; set; }
        /// <summary>
        /// 植物特征图
        /// </summary>
        public string FeaturePic { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public string CreateTime { get; set; }
        /// <summary>
        /// 更新时间
        /// </summary>
        public string UpdateTime { get; set; }
        /// <summary>
        /// 可用或者不可用
        /// </summary>
        public bool IsDelete { get; set; }

        /// <summary>
        /// Not wrapped, so it stays null until it is assigned.
        /// </summary>
        public List<T_Image> ImgList { get; set; }

        /// <summary>
        /// 图片名
        /// </summary>
        private string _imgName;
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
    }
}
