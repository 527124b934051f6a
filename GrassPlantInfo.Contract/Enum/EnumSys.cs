using System;
using System.ComponentModel;

namespace GrassPlantInfo.Contract.Enum
{
    /// <summary>
    /// 枚举-系统分类
    /// </summary>
    public enum EnumSys
    {
        /// <summary>
        /// 植被
        /// </summary>
        [Description("植被")]
        PLANT = 1
    }
}
