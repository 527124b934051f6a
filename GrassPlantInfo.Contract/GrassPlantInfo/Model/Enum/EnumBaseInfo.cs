using System;

namespace GrassPlantInfo.Model.Enum
{
    /// <summary>
    /// 枚举-基本信息
    /// </summary>
    public enum EnumBaseInfo
    {
        /// <summary>
        /// 生态治理说明
        /// </summary>
        Ecoeconomic = 200,
        /// <summary>
        /// 通用基本信息
        /// </summary>
        Common = 100
    }
}
