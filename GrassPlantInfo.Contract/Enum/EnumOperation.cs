namespace GrassPlantInfo.Contract.Enum
{
    /// <summary>
    /// 枚举-常用操作状态
    /// </summary>
    public enum EnumOperation
    {
        /// <summary>
        ///  增加
        /// </summary>
        ADD=1,
        /// <summary>
        ///  编辑
        /// </summary>
        EDIT=2,
        /// <summary>
        ///  删除
        /// </summary>
        DEL=3,
        /// <summary>
        ///  详细
        /// </summary>
        DETAIL=4,
        Add = ADD, add = ADD, Create = ADD, 添加 = ADD,
        Edit = EDIT, edit = EDIT, Modify = EDIT, Update = EDIT, 编辑 = EDIT,
        Del = DEL, del = DEL, Delete = DEL,
        Detail = DETAIL, Details = DETAIL, view = DETAIL, 详情 = DETAIL,
        /// <summary>
        ///  完成
        /// </summary>
        Finish = 5
    }
}
