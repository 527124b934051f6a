using System;

namespace GrassPlantInfo.Contract.Enum
{
    /// <summary>
    /// 枚举-图片类型
    /// </summary>
    public enum EnumImgType
    {
        /// <summary>
        /// 植物学
        /// </summary>
        PLANT=1,
        /// <summary>
        /// 其他植被
        /// </summary>
        BIO=2,
        /// <summary>
        /// 植物图片（同 PLANT）
        /// </summary>
        PlantModel = PLANT,
        植物 = PLANT,
        /// <summary>
        /// 有害生物图片（同 BIO）
        /// </summary>
        有害生物 = BIO
    }
}
