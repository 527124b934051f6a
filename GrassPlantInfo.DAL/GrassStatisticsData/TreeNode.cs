/*
 * One tree row: the dictionary id and text, plus the record id, area and parent id that are filled
 * for matched leaves.
 */
namespace GrassPlantInfo.DAL.GrassStatisticsData
{
    public class TreeNode
    {
        public int Id { get; set; }
        public int ItemId { get; set; }
        public string NodeText { get; set; }
        public float? Area { get; set; }
        public string state { get; set; }
        public int _parentId { get; set; }
    }
}
