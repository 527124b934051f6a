/*
 * Checks the BaseDataManage map screens on a signed-in site. Each page must carry the base map and
 * admin boundary services plus its own layer. The statistics screens must also show rows put
 * straight into the T_GIS_* tables. Each test inserts rows under a unique name or a random year,
 * reads the page, then deletes the rows in a finally block, so a failed assertion leaves none
 * behind.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using GrassPlantInfo.Contract.DTO.GIS.Query;
using GrassPlantInfo.DAL.GIS;
using GrassPlantInfo.DataAccess;
using Xunit;

namespace GrassPlantInfo.Tests
{
    /// <summary>Issue 14: the map screens of BaseDataManage, built from map/config/mapConfig.xml and the T_GIS_* tables.</summary>
    public class MapScreenTests
    {
        private const string BaseMapUrl = "http://127.0.0.1/arcgis/rest/services/base/BaseMap/MapServer";

        /// <summary>
        /// Runs one statement and asserts that Execute reports success.
        /// </summary>
        private static void Exec(string sql, object param)
        {
            using (var db = DBContext.GetDapper()) { Assert.True(db.Execute(sql, param)); }
        }

        /// <summary>
        /// Opens a signed-in site for a single page, checks the two base services on it and returns
        /// the HTML.
        /// </summary>
        private static string Page(string action)
        {
            using (var site = Site.SignedIn())
            {
                string page = site.GetString("BaseDataManage/" + action);
                Assert.Contains(BaseMapUrl, page);
                Assert.Contains("base/AdminBoundary/MapServer", page);
                return page;
            }
        }

        [Fact]
        public void SandificationScreenShowsItsLayersAndStatistics()
        {
            // Next(6000) gives 0 to 5999, so the year falls between 3000 and 8999; cleanup deletes
            // by that year.
            int year = 3000 + new Random().Next(6000);
            string interval = Site.Unique("I");
            Exec("insert into T_GIS_SandificationArea (ClassifyType, Area, Ratio, Year, IsRangeLand) values (N'轻度沙化', 4321.5, 0.12345, @Year, N'1')", new { Year = year });
            Exec("insert into T_GIS_SandificationChange (YearInterval, ChangeTrend, Area) values (@YearInterval, N'减少', 12.5)", new { YearInterval = interval });
            try
            {
                string page = Page("SandificationIndex");
                // The screen's period title, layers, imagery and chart must appear along with the
                // inserted rows.
                Assert.Contains("沙化（2010 - 2015）", page);
                Assert.Contains("sand/SandClass2015/MapServer", page);
                Assert.Contains("遥感影像2010", page);
                Assert.Contains("sand/Transition2010_2015/MapServer", page);
                Assert.Contains("survey_chart_2000", page);
                // the row shows in the yearly pivot, the class list and the summation
                Assert.Equal(3, Regex.Matches(page, "<td>4321\\.50*</td>").Count);
                // the class list carries the row's IsRangeLand
                Assert.Matches("<td>轻度沙化</td>\\s*<td>4321\\.50*</td>\\s*<td>0\\.12345\\d*</td>\\s*<td>" + year + "</td>\\s*<td>1</td>", page);
                Assert.Matches("<td>12\\.350*</td>", page);
                Assert.Contains(interval, page);
            }
            finally
            {
                Exec("delete from T_GIS_SandificationArea where Year = @Year", new { Year = year });
                Exec("delete from T_GIS_SandificationChange where YearInterval = @YearInterval", new { YearInterval = interval });
            }
        }

        [Fact]
        public void SandificationYearlyFiguresKeepEachLandSetsAreaWithItsRatio()
        {
            int year = 3000 + new Random().Next(6000);
            Exec("insert into T_GIS_SandificationArea (ClassifyType, Area, Ratio, Year, IsRangeLand) values (N'轻度沙化', 100, 0.1, @Year, N'0'), (N'轻度沙化', 80, 0.4, @Year, N'1')", new { Year = year });
            try
            {
                // Reads the yearly figures straight from SandificationAreaDAL, keeps the inserted
                // year and sorts the largest mild area first.
                var rows = new SandificationAreaDAL().GetSatisticsList(new SandificationAreaRequest()).Where(r => r.Year == year.ToString()).OrderByDescending(r => r.MildSand_Area);
                // The two land sets stay apart, each with its own ratio as a percentage: area 100
                // with 0.1 gives 100 and 10, and area 80 with 0.4 gives 80 and 40.
                Assert.Equal(new decimal?[] { 100, 10, 80, 40 }, rows.SelectMany(r => new[] { r.MildSand_Area, r.MildSand_Ratio }));
            }
            finally
            {
                Exec("delete from T_GIS_SandificationArea where Year = @Year", new { Year = year });
            }
        }

        [Theory]
        [InlineData("RangeLandProjectIndex", "T_GIS_ProjectArea (Type, Area, County, City, Year) values (N'补播', 12.5, @Name, N'市', 2020)", "County", "project/Fence/MapServer/0")]
        [InlineData("MonitorSiteIndex", "T_GIS_MonitorSite (County, Number, City, Year) values (@Name, 12, N'市', 2020)", "County", "monitor/MonitorSite/MapServer/0")]
        [InlineData("RangeLandTypeIndex", "T_GIS_RangeLandType (RangeLandType, Area, Ratio, Year) values (@Name, 12.5, 0.25, 2020)", "RangeLandType", "rangeland/RangeLandTypeBg/MapServer")]
        [InlineData("SoilTypeIndex", "T_GIS_SoilType (SoilType, Area, Ratio, Year) values (@Name, 12.5, 0.25, 2020)", "SoilType", "soil/SoilType/MapServer")]
        public void StatisticsScreenShowsItsLayersAndRows(string action, string insert, string nameColumn, string layerUrl)
        {
            string name = Site.Unique("名");
            Exec("insert into " + insert, new { Name = name });
            try
            {
                string page = Page(action);
                Assert.Contains(layerUrl, page);
                // Takes the one table row that has a cell holding the name. The tempered pattern
                // stops at the first </tr>, so cells of other rows cannot match.
                string row = Regex.Match(page, "<tr>((?!</tr>).)*<td>" + name + "</td>((?!</tr>).)*</tr>", RegexOptions.Singleline).Value;
                Assert.Matches("<td>12(\\.5)?</td>", row);
            }
            finally
            {
                // The table name is the insert text up to its first space, for example
                // T_GIS_SoilType, and the row is deleted by its name column.
                Exec("delete from " + insert.Substring(0, insert.IndexOf(' ')) + " where " + nameColumn + " = @Name", new { Name = name });
            }
        }

        [Theory]
        [InlineData("RatsVerminIndex", "hazard/RatsVermin/MapServer")]
        [InlineData("CoverModelIndex", "model/Cover/MapServer")]
        [InlineData("HayYieldIndex", "model/HayYield/MapServer")]
        [InlineData("GrassOutput", "model/GrassOutput/MapServer")]
        [InlineData("SoilMonitorSiteIndex", "soil/SoilMonitorSite/MapServer")]
        public void LayerScreenShowsItsLayers(string action, string layerUrl)
        {
            Assert.Contains(layerUrl, Page(action));
        }
    }
}
