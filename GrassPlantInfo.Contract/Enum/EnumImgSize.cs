using System;

namespace GrassPlantInfo.Contract.Enum
{
    /// <summary>
    /// 枚举-图片尺寸
    /// </summary>
    public enum EnumImgSize
    {
        /// <summary>
        /// 原图
        /// </summary>
        ORIGINAL=1,
        /// <summary>
        /// 小图
        /// </summary>
        SMALL=2,
        /// <summary>
        /// 大图
        /// </summary>
        BIG = 3,
        /// <summary>
        /// 上传时存的原文件、150x150 小图、1024x768 大图（植被与土壤图片）
        /// </summary>
        Small = ORIGINAL,
        Preview = SMALL,
        Origin = BIG,
        OneThree = ORIGINAL,
        OneSix = SMALL,
        OneFour = BIG
    }
}
