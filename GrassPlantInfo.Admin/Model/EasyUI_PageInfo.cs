/*
 * Carries paging input from list requests. PageInfoViewMode copies page and rows from an
 * EasyUI_PageInfo and replaces any zero or negative value with a default, so page 0 with rows -5
 * becomes page 1 with 10 rows. GrassWhereViewModel holds an optional id filter.
 */
namespace GrassPlantInfo.Admin.Model
{
    /// <summary>
    /// 列表分页参数（表单字段 page、rows）与总数
    /// </summary>
    public class EasyUI_PageInfo
    {
        public int page { get; set; }
        public int rows { get; set; }
        public int total { get; set; }
    }

    /// <summary>
    /// 分页参数：页码从 1 起，每页条数缺省 10
    /// </summary>
    public class PageInfoViewMode
    {
        public PageInfoViewMode(EasyUI_PageInfo pageInfo)
        {
            PageIndex = pageInfo.page > 0 ? pageInfo.page : 1;
            PageSize = pageInfo.rows > 0 ? pageInfo.rows : 10;
        }

        public int PageIndex { get; set; }
        public int PageSize { get; set; }
    }

    /// <summary>
    /// 草地统计查询条件
    /// </summary>
    public class GrassWhereViewModel
    {
        public int? Id { get; set; }
    }
}
