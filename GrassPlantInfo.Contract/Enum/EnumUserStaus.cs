namespace GrassPlantInfo.Contract.Enum
{
    /// <summary>
    /// 枚举-用户状态
    /// </summary>
    public enum EnumUserStaus
    {
        /// <summary>
        /// 可用 
        /// </summary>
        YES=1,
        /// <summary>
        /// 不可用
        /// </summary>
        NO=0
    }
}
