/*
 * Exercises the county grass statistics screens on a signed-in site. It covers the paged list, the
 * base record with its computed areas, and the four sub-lists of grass types, quality grades,
 * degradation and overloaded cities. It also checks the dictionary lookups behind those lists.
 * Each county is created with a random LivestockHerdsNumber, and Find locates it by that mark to
 * read its StatisticsId. These actions report success as Code 0 and give 1 when the row to delete
 * is already gone. Tests that create a county delete it at the end.
 */
using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace GrassPlantInfo.Tests
{
    /// <summary>Grass: county statistics (issue 12). Each test marks its county by a unique LivestockHerdsNumber.</summary>
    public class GrassTests
    {
        /// <summary>
        /// Masking the hash with 0x3FFFFFFF keeps it between 0 and 1073741823, so the mark lies
        /// between 100000000 and 1173741823, always positive and within int.
        /// </summary>
        static int NewMark() { return 100000000 + (Guid.NewGuid().GetHashCode() & 0x3FFFFFFF); }

        /// <summary>
        /// Asks for one page of up to 1000000 rows so the whole list comes back. Returns the row
        /// carrying the mark, or null when none has it.
        /// </summary>
        static JToken Find(Site site, int mark)
        {
            var r = site.PostJson("Grass/GetData", "page", "1", "rows", "1000000");
            return r["rows"].FirstOrDefault(x => (int?)x["LivestockHerdsNumber"] == mark);
        }

        static string NewCounty(Site site, int mark)
        {
            // Create takes the mark as the herd number plus one area; the new StatisticsId is then
            // read back through Find.
            Assert.Equal(0, (int)site.PostJson("Grass/Create", "LivestockHerdsNumber", mark.ToString(), "StateOwnedArea", "1")["Code"]);
            return (string)Find(site, mark)["StatisticsId"];
        }

        [Fact]
        public void ListIsPagedWithTotalAndDeleteRemovesTheCounty()
        {
            using (var site = Site.SignedIn())
            {
                int mark = NewMark();
                string id = NewCounty(site, mark);
                string other = NewCounty(site, NewMark());
                var page = site.PostJson("Grass/GetData", "page", "1", "rows", "1");
                // Two counties exist, so total is at least 2, while a page of one row holds a
                // single row.
                Assert.True((int)page["total"] >= 2);
                Assert.Single(page["rows"]);
                Assert.Equal(0, (int)site.PostJson("Grass/Delete", "Id", id)["Code"]);
                Assert.Null(Find(site, mark));
                // A second delete of the same id gives 1.
                Assert.Equal(1, (int)site.PostJson("Grass/Delete", "Id", id)["Code"]);
                site.Post("Grass/Delete", "Id", other);
            }
        }

        [Fact]
        public void AddModelSavesTheFourListsThenUpdatesThem()
        {
            using (var site = Site.SignedIn())
            {
                int mark = NewMark();
                string city = Site.Unique("城");
                // Each list is a comma string of row id, dictionary id and values, and the empty
                // leading id makes new rows. So ",3,10.5" adds type 3 with area 10.5, ",7,20" adds
                // grade 7, and ",12,1,2,3" adds degradation 12 with 3 as its SevereArea.
                var r = site.PostJson("Grass/AddModel", "LivestockHerdsNumber", mark.ToString(), "grasstypearea", ",3,10.5",
                    "weightarea", ",7,20", "grassdegenarea", ",12,1,2,3", "grassoverloadcitylist", ",1," + city);
                Assert.Equal("添加成功！", (string)r["Msg"]);
                string id = (string)Find(site, mark)["StatisticsId"];

                string details = site.GetString("Grass/Details/" + id);
                Assert.Contains(city, details);
                Assert.Contains("10.5", details);
                Assert.Contains("<td>退化</td>", details);
                // PrairieType reports the parent of type 3 as Pid 1.
                var type = site.PostJson("Grass/PrairieType", "id", id).Single();
                Assert.Equal(1, (int)type["Pid"]);
                Assert.Equal(7, (int)site.PostJson("Grass/QualityGrade", "id", id).Single()["EnumId"]);
                Assert.Equal(3f, (float)site.PostJson("Grass/PrairieDegradation", "id", id).Single()["SevereArea"]);
                Assert.Equal(city, (string)site.PostJson("Grass/OverLoadcitys", "id", id).Single()["CityName"]);
                // No overload rate rows were posted, so that list stays empty.
                Assert.Empty(site.PostJson("Grass/OverloadRateList", "id", id));

                // Passing StatisticsId turns the call into an update; the leading id of the
                // existing type row edits that row to type 4 with area 11.
                r = site.PostJson("Grass/AddModel", "StatisticsId", id, "LivestockHerdsNumber", mark.ToString(), "grasstypearea", type["Id"] + ",4,11");
                Assert.Equal("更新成功！", (string)r["Msg"]);
                type = site.PostJson("Grass/GetPrairieType", "id", id).Single();
                Assert.Equal(4, (int)type["EnumId"]);
                Assert.Equal(11f, (float)type["Area"]);
                site.Post("Grass/Delete", "Id", id);
            }
        }

        [Fact]
        public void EditRecomputesTotalAndContractAreaAndItsPartsRender()
        {
            using (var site = Site.SignedIn())
            {
                int mark = NewMark();
                string id = NewCounty(site, mark);
                // The posted TotalArea of 999 is not kept. The total becomes StateOwnedArea 2 plus
                // CollectiveArea 3, giving 5. ContractArea sums the contract, immovable and
                // natural areas: 1 + 1 + 1 + 1.5 = 4.5.
                var r = site.PostJson("Grass/Edit", "StatisticsId", id, "LivestockHerdsNumber", mark.ToString(), "TotalArea", "999",
                    "StateOwnedArea", "2", "CollectiveArea", "3", "ContractStateArea", "1", "ContractCollectiveArea", "1", "ImmovableArea", "1", "NaturalArea", "1.5");
                Assert.Equal(0, (int)r["Code"]);
                var row = Find(site, mark);
                Assert.Equal(5f, (float)row["TotalArea"]);
                Assert.Equal(4.5f, (float)row["ContractArea"]);
                // After the edit the record is at Version 1.
                Assert.Equal(1, (int)row["Version"]);

                string[] parts = { "基本表", "草地类型", "质量等级", "退化类型", "超载县份" };
                // Parts 1 to 5 each render their own heading, named in the parts array, followed
                // by the StatisticsId.
                for (int part = 1; part <= 5; part++) { Assert.Contains(parts[part - 1] + "（StatisticsId " + id, site.GetString("Grass/Edit/" + id + "?part=" + part)); }
                Assert.Contains("part=5", site.GetString("Grass/Edit/" + id));
                Assert.Contains("partRows({ list: 'PrairieDegradation', id: " + id, site.GetString("Grass/degen/" + id));
                Assert.Contains("value=\"5\"", site.GetString("Grass/Add/" + id));
                site.Post("Grass/Delete", "Id", id);
            }
        }

        [Fact]
        public void SubListRowsAreCreatedEditedAndDeletedOnce()
        {
            using (var site = Site.SignedIn())
            {
                string id = NewCounty(site, NewMark());
                // CreateGrassCategory adds type 4 with area 5 to the county given as CountyId.
                Assert.Equal(0, (int)site.PostJson("Grass/CreateGrassCategory", "EnumId", "4", "Area", "5", "CountyId", id)["Code"]);
                Assert.Contains(site.PostJson("Grass/DictionaryForTreeLoad", "mainId", id, "Id", "-1")["rows"], n => (string)n["NodeText"] == "温性草原类");
                // Under parent 1, node 4 is "open" when the county given as mainId holds it and
                // "closed" when no mainId is sent. Its ItemId is the county's row for that type.
                var node = site.PostJson("Grass/DictionaryForTreeLoad", "mainId", id, "Id", "1")["rows"].Single(n => (int)n["Id"] == 4);
                Assert.Equal("open", (string)node["state"]);
                Assert.Contains(site.PostJson("Grass/DictionaryForTreeLoad", "Id", "1")["rows"], n => (int)n["Id"] == 4 && (string)n["state"] == "closed");
                string item = (string)node["ItemId"];
                Assert.Equal(0, (int)site.PostJson("Grass/EditGrassCategory", "Id", item, "EnumId", "4", "Area", "6", "CountyId", id)["Code"]);
                Assert.Equal(6f, (float)site.PostJson("Grass/GetPrairieType", "id", id).Single()["Area"]);
                AssertDeletesOnce(site, "Grass/DeleteGrassType", item);

                // A degradation row is created with only its type, then edited to a SevereArea of
                // 9; its delete goes through DeletePrairieType.
                Assert.Equal(0, (int)site.PostJson("Grass/CreateDegradation", "EnumId", "13", "CountyId", id)["Code"]);
                item = (string)site.PostJson("Grass/PrairieDegradation", "id", id).Single()["Id"];
                Assert.Equal(0, (int)site.PostJson("Grass/EditDegradation", "id", item, "EnumId", "13", "SevereArea", "9", "CountyId", id)["Code"]);
                Assert.Equal(9f, (float)site.PostJson("Grass/PrairieDegradation", "id", id).Single()["SevereArea"]);
                AssertDeletesOnce(site, "Grass/DeletePrairieType", item);

                // The grade and overload lists save from the same comma format and answer with the
                // plain text True instead of JSON.
                Assert.Equal("True", site.Post("Grass/SaveGrassLevelList", "levelstring", ",8,3", "Id", id));
                AssertDeletesOnce(site, "Grass/DeleteLevelType", (string)site.PostJson("Grass/QualityGrade", "id", id).Single()["Id"]);
                Assert.Equal("True", site.Post("Grass/SaveOverLoadList", "OverLoadstring", ",2,某市", "Id", id));
                AssertDeletesOnce(site, "Grass/DeleteOverLoadType", (string)site.PostJson("Grass/OverLoadcitys", "id", id).Single()["Id"]);
                site.Post("Grass/Delete", "Id", id);
            }
        }

        /// <summary>
        /// Deletes the row twice: the first call must give 0 and the second 1, since the row is
        /// then gone.
        /// </summary>
        static void AssertDeletesOnce(Site site, string action, string item)
        {
            Assert.Equal(0, (int)site.PostJson(action, "Id", item)["Code"]);
            Assert.Equal(1, (int)site.PostJson(action, "Id", item)["Code"]);
        }

        [Fact]
        public void DictionaryLookupsGiveTheTypesOfEachList()
        {
            using (var site = Site.SignedIn())
            {
                // The entries of dictionary type 3 come back in a fixed order, and the first is
                // marked selected.
                var degen = site.PostJson("Grass/DictionaryList", "id", "3");
                Assert.Equal(new[] { "退化", "沙化", "盐渍化" }, degen.Select(d => (string)d["Name"]).Take(3));
                Assert.True((bool)degen[0]["selected"]);
                Assert.Contains(site.PostJson("Grass/GetDeterList", "id", "2"), d => (string)d["Name"] == "五等");
                // DictionaryssList also takes a pid, so only entries under that parent come back.
                var leaves = site.PostJson("Grass/DictionaryssList", "id", "1", "pid", "1").Select(d => (string)d["Name"]).ToList();
                Assert.Contains("百里香型", leaves);
                Assert.DoesNotContain("猫头刺型", leaves);
                Assert.Equal("一等", (string)site.PostJson("Grass/GetTypeName", "id", "7"));
                // Without an id, DictionaryList answers with an empty body.
                Assert.Equal("", site.Post("Grass/DictionaryList"));

                string name = Site.Unique("浮");
                using (var db = GrassPlantInfo.DataAccess.DBContext.GetDapper())
                {
                    // A row inserted straight into T_Dictionary must show up in DictionaryList
                    // with its FloatValue; it is then deleted by name.
                    Assert.True(db.Execute("INSERT INTO [T_Dictionary] ([TypeId],[Name],[FloatValue]) VALUES (3,@Name,2.5)", new { Name = name }));
                    var item = site.PostJson("Grass/DictionaryList", "id", "3").Single(d => (string)d["Name"] == name);
                    Assert.Equal(2.5, (double)item["FloatValue"]);
                    db.Execute("DELETE FROM [T_Dictionary] WHERE [Name]=@Name", new { Name = name });
                }
            }
        }
    }
}
