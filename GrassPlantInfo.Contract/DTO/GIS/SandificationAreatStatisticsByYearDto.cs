namespace GrassPlantInfo.Contract.DTO.GIS
{
    /// <summary>
    /// One row per year and IsRangeLand, with each land class spread into its own area and ratio
    /// pair, for table or chart display.
    /// </summary>
    public class SandificationAreatStatisticsByYearDto
    {
        /// <summary>
        /// 年份
        /// </summary>
        public string Year { get; set; }
        /// <summary>
        /// 是否为天然草地
        /// </summary>
        public string IsRangeLand { get; set; }


        /// <summary>
        /// 轻度沙化地面积
        /// </summary>
        public decimal? MildSand_Area { get; set; }
        /// <summary>
        /// 轻度沙化地比例
        /// </summary>
        public decimal? MildSand_Ratio { get; set; }
        /// <summary>
        /// 中度沙化地面积
        /// </summary>
        public decimal? ModerateSand_Area { get; set; }
        /// <summary>
        /// 中度沙化地比例
        /// </summary>
        public decimal? ModerateSand_Ratio { get; set; }
        /// <summary>
        /// 重度沙化地面积
        /// </summary>
        public decimal? SevereSand_Area { get; set; }
        /// <summary>
        /// 重度沙化地比例
        /// </summary>
        public decimal? SevereSand_Ratio { get; set; }
        /// <summary>
        /// 非沙化地面积
        /// </summary>
        public decimal? UnSand_Area { get; set; }
        /// <summary>
        /// 非沙化地比例
        /// </summary>
        public decimal? UnSand_Ratio { get; set; }

        /// <summary>
        /// 瓜类面积
        /// </summary>
        public decimal? Melon_Area { get; set; }
        /// <summary>
        /// 瓜类比例
        /// </summary>
        public decimal? Melon_Ratio { get; set; }
        /// <summary>
        /// 耕地面积
        /// </summary>
        public decimal? FarmLand_Area { get; set; }
        /// <summary>
        /// 耕地比例
        /// </summary>
        public decimal? FarmLand_Ratio { get; set; }
        /// <summary>
        /// 林地面积
        /// </summary>
        public decimal? WoodLand_Area { get; set; }
        /// <summary>
        /// 林地比例
        /// </summary>
        public decimal? WoodLand_Ratio { get; set; }
        /// <summary>
        /// 水面面积
        /// </summary>
        public decimal? Water_Area { get; set; }
        /// <summary>
        /// 水面比例
        /// </summary>
        public decimal? Water_Ratio { get; set; }
        /// <summary>
        /// 弃耕地面积
        /// </summary>
        public decimal? AbandonedFarmLand_Area { get; set; }
        /// <summary>
        /// 弃耕地比例
        /// </summary>
        public decimal? AbandonedFarmLand_Ratio { get; set; }
        /// <summary>
        /// 建设用地面积
        /// </summary>
        public decimal? ConstructionLand_Area { get; set; }
        /// <summary>
        /// 建设用地比例
        /// </summary>
        public decimal? ConstructionLand_Ratio { get; set; }


    }
}
