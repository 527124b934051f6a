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
        BIG = 3
    }
}
