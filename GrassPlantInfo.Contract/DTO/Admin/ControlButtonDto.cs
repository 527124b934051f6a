using System;

namespace GrassPlantInfo.Contract.DTO.Admin
{
    /// <summary>
    /// Carries which action buttons show for one page and one role. Every flag defaults to false,
    /// so an unset flag hides its button.
    /// </summary>
    [Serializable]
    public class ControlButtonDto
    {
        /// <summary>
        /// 页面ID
        /// </summary>
        public int PageId { get; set; }
        /// <summary>
        /// 添加
        /// </summary>
        public bool AddDisplay { get; set; }
        /// <summary>
        /// 删除
        /// </summary>
        public bool DelDisplay { get; set; }
        /// <summary>
        /// 编辑
        /// </summary>
        public bool EditDisplay { get; set; }
        /// <summary>
        /// 导入
        /// </summary>
        public bool ImportDisplay { get; set; }
        /// <summary>
        /// 导出
        /// </summary>
        public bool ExportDisplay { get; set; }
        /// <summary>
        /// 权限设置
        /// </summary>
        public bool SetDisplay { get; set; }
        /// <summary>
        /// 角色ID
        /// </summary>
        public int RoleId { get; set; }
    }
}
