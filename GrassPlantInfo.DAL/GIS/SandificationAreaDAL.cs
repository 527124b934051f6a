/*
 * Runs three read queries on the desertified land table, each filtered by the optional Year and
 * IsRangeLand of one request object. They return the raw rows, the sums per year and range-land
 * flag, and a per-year pivot of area and ratio by land class. Each method builds its SQL text with
 * AppendFormat and inserts a filter clause only when the matching request field is non-empty.
 * Dapper binds @Year and @IsRangeLand from that same request object. Every call opens and disposes
 * its own connection.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

using GrassPlantInfo.Contract.DTO.GIS;
using GrassPlantInfo.Contract.DTO.GIS.Query;
using GrassPlantInfo.DataAccess;

namespace GrassPlantInfo.DAL.GIS
{
    /// <summary>
    /// 沙化土地信息（全部 、 专用草原  数据）
    /// </summary>
    public class SandificationAreaDAL
    {
        /// <summary>
        /// 查询沙化土地
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public List<SandificationAreaDto> GetList(SandificationAreaRequest query)
        {
            StringBuilder strSqlq = new StringBuilder();
            List<SandificationAreaDto> SandificationAreaDtos = new List<SandificationAreaDto>();
            // The "1=1" lets either optional clause begin with "and" whether or not the other is
            // present; with both fields empty, no filter is added and every row comes back sorted
            // by year.
            strSqlq.AppendFormat(@"select * from [dbo].[T_GIS_SandificationArea] where 1=1 {0} {1} order by  year",
              string.IsNullOrEmpty(query.Year) ? "" :  " and Year=@Year" ,
              string.IsNullOrEmpty(query.IsRangeLand) ? "" : " and IsRangeLand=@IsRangeLand");
            using (var db = DBContext.GetDapper())
            {
                // An unmatched filter gives an empty list, not null.
                SandificationAreaDtos = db.Query<SandificationAreaDto>(strSqlq.ToString(),query).ToList();            
            }
            return SandificationAreaDtos;
        }


        /// <summary>
        /// 查询沙化土地汇总（全部，专用草原）
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public List<SandAreaSummationDto> GetSummationList(SandificationAreaRequest query)
        {
            // The filters go before GROUP BY, so they choose which rows are summed, not which
            // groups are shown.
            StringBuilder strSqlq = new StringBuilder();
            List<SandAreaSummationDto> SandAreaSummationDtoList = new List<SandAreaSummationDto>();
            // Rows are grouped per year and IsRangeLand, and AreaSum and RatioSum add up every
            // land class row in that group. The larger IsRangeLand value sorts first, then years
            // ascending, so each flag's years stay together.
            strSqlq.AppendFormat(
                   @"Select SUM([Area]) AreaSum ,SUM([Ratio]) RatioSum,year,IsrangeLand  
                        from [GrassPlantInfo].[dbo].[T_GIS_SandificationArea] 
                    where 1=1 {0} {1} group by year,IsrangeLand  order by IsrangeLand desc, year",
                       string.IsNullOrEmpty(query.Year) ? "" :  " and Year=@Year" ,
                       string.IsNullOrEmpty(query.IsRangeLand) ? "" : " and IsRangeLand=@IsRangeLand");
            using (var db = DBContext.GetDapper())
            {
                SandAreaSummationDtoList = db.Query<SandAreaSummationDto>(strSqlq.ToString(), query).ToList();
            }
            return SandAreaSummationDtoList;
        }


        /// <summary>
        /// 查询统计年沙化土地面积比率（全部 、 专用草原）
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public List<SandificationAreatStatisticsByYearDto> GetSatisticsList(SandificationAreaRequest query)
        {
            // Produces one row per Year and IsRangeLand, with an Area and Ratio column pair for
            // each of the ten land classes named in the CASE expressions. A class with no row in
            // that group reads 0 in both columns, not null.
            StringBuilder strSqlq = new StringBuilder();
            List<SandificationAreatStatisticsByYearDto> SandificationAreatStatisticsByYearDtoList = new List<SandificationAreatStatisticsByYearDto>();
            // Turns the ClassifyType rows of a year and IsRangeLand into columns. MAX works as a pick
            // because CASE gives 0 for every other type, so each type is assumed to have at most one
            // row per year and IsRangeLand and a non-negative Area. Ratio is shown as a percentage:
            // 0.12345 becomes 12.35.
            strSqlq.AppendFormat(
                    @"SELECT Year, IsRangeLand, max(CASE [ClassifyType] WHEN'轻度沙化' THEN Area  ELSE 0 END) MildSand_Area,
                               max(CASE [ClassifyType] WHEN'轻度沙化' THEN round([Ratio]*100,2) ELSE 0 END) MildSand_Ratio,
                            max(CASE [ClassifyType] WHEN'中度沙化' THEN Area ELSE 0 END) ModerateSand_Area,
                            max(CASE [ClassifyType] WHEN'中度沙化' THEN round([Ratio]*100,2) ELSE 0 END) ModerateSand_Ratio,
                            max(CASE [ClassifyType] WHEN'重度沙化' THEN Area ELSE 0 END) SevereSand_Area,
                            max(CASE [ClassifyType] WHEN'重度沙化' THEN round([Ratio]*100,2) ELSE 0 END) SevereSand_Ratio,
 
                            max(CASE [ClassifyType] WHEN'未沙化' THEN Area ELSE 0 END) UnSand_Area,
                            max(CASE [ClassifyType] WHEN'未沙化' THEN round([Ratio]*100,2) ELSE 0 END) UnSand_Ratio,
 
                            max(CASE [ClassifyType] WHEN'硒砂瓜地' THEN Area ELSE 0 END) Melon_Area,
                            max(CASE [ClassifyType] WHEN'硒砂瓜地' THEN round([Ratio]*100,2) ELSE 0 END) Melon_Ratio,
 
                            max(CASE [ClassifyType] WHEN'林地' THEN Area ELSE 0 END) WoodLand_Area,
                            max(CASE [ClassifyType] WHEN'林地' THEN round([Ratio]*100,2) ELSE 0 END) WoodLand_Ratio,
 
                            max(CASE [ClassifyType] WHEN'撂荒耕地' THEN Area ELSE 0 END) AbandonedFarmLand_Area,
                            max(CASE [ClassifyType] WHEN'撂荒耕地' THEN round([Ratio]*100,2) ELSE 0 END) AbandonedFarmLand_Ratio,
 
                            max(CASE [ClassifyType] WHEN'耕地' THEN Area ELSE 0 END) FarmLand_Area,
                            max(CASE [ClassifyType] WHEN'耕地' THEN round([Ratio]*100,2) ELSE 0 END) FarmLand_Ratio,
 
                            max(CASE [ClassifyType] WHEN'水体' THEN Area ELSE 0 END) Water_Area,
                            max(CASE [ClassifyType] WHEN'水体' THEN round([Ratio]*100,2) ELSE 0 END) Water_Ratio,
 
                            max(CASE [ClassifyType] WHEN'建设用地' THEN Area ELSE 0 END) ConstructionLand_Area,
                            max(CASE [ClassifyType] WHEN'建设用地' THEN round([Ratio]*100,2) ELSE 0 END) ConstructionLand_Ratio
                            FROM [GrassPlantInfo].[dbo].[T_GIS_SandificationArea]   
                            where 1=1 {0} {1} GROUP BY Year, IsRangeLand",
                            string.IsNullOrEmpty(query.Year) ? "" :  " and Year=@Year" ,
                            string.IsNullOrEmpty(query.IsRangeLand) ? "" : " and IsRangeLand=@IsRangeLand");
            // This query has no ORDER BY, so row order is left to the database, unlike the other
            // two queries.
            using (var db = DBContext.GetDapper())
            {
                SandificationAreatStatisticsByYearDtoList = db.Query<SandificationAreatStatisticsByYearDto>(strSqlq.ToString(), query).ToList();
            }
            return SandificationAreatStatisticsByYearDtoList;
        }

    }
}
