/*
 * Integration tests for the base-data screens. They sign in to the running site, post form fields,
 * and read back JSON or HTML. SampleJob runs one sequence of add, list, edit, refused add, details
 * and delete for the model data, grass sample and bush sample screens, each named by its own
 * actions and id field, and AddAndFind is its add-then-look-up step. Other tests write rows
 * straight into the database for the detail screens, or post files to the import action.
 */
using System;
using System.Linq;
using System.Net.Http;
using GrassPlantInfo.DataAccess;
using Newtonsoft.Json.Linq;
using Xunit;

namespace GrassPlantInfo.Tests
{
    /// <summary>Issue 13: model data, grass and bush samples, details and the Excel import (BaseDataManage).</summary>
    public class BaseDataTests
    {

        /// <summary>Adds a row through the screen's add action, finds it in the list by name and returns its id.</summary>
        private static int AddAndFind(Site site, string add, string list, string idField, string name)
        {
            // eo 1 is the add mode here, while eo 2 below updates and eo 5 shows details, as the
            // answers checked later show.
            var r = site.PostJson("BaseDataManage/" + add, "eo", "1", "SamplePlotName", name, "Year", "2020", "TotalGrassFreshWeight", "12.5", "SamplePlotID", "P-" + name);
            Assert.Equal(1, (int)r["Code"]);
            // The list is filtered by the name just added and must hold exactly that one row,
            // whose SamplePlotID shows that the add stored the fields.
            var rows = site.PostJson("BaseDataManage/" + list, "page", "1", "rows", "10", "SamplePlotName", name)["rows"];
            Assert.Single(rows);
            Assert.Equal("P-" + name, (string)rows[0]["SamplePlotID"]);
            return (int)rows[0][idField];
        }

        /// <summary>One sample kind end to end: list page, add, list, edit form, update, an add refused
        /// for an existing key, details, delete and a delete that finds nothing.</summary>
        private static void SampleJob(string index, string add, string list, string manage, string op, string idField)
        {
            using (var site = Site.SignedIn())
            {
                Assert.Contains("新增", site.GetString("BaseDataManage/" + index));
                string name = Site.Unique("样地"), other = Site.Unique("样地");
                int id = AddAndFind(site, add, list, idField, name);
                // A second row lets the later checks show that deleting the first leaves the
                // second in place.
                AddAndFind(site, add, list, idField, other);

                // eo=2 renders the edit form, which must carry the stored name as an input value.
                Assert.Contains("value=\"" + name + "\"", site.GetString("BaseDataManage/" + manage + "?eo=2&ID=" + id));
                // The update keeps the SamplePlotID and changes the name and year, so the row is
                // then found under the new name with Year 2021.
                var r = site.PostJson("BaseDataManage/" + add, "eo", "2", idField, id.ToString(), "SamplePlotName", name + "x", "Year", "2021", "SamplePlotID", "P-" + name);
                Assert.Equal(1, (int)r["Code"]);
                var row = site.PostJson("BaseDataManage/" + list, "page", "1", "rows", "10", "SamplePlotName", name + "x")["rows"].Single();
                Assert.Equal("2021", (string)row["Year"]);

                // eo 1 with an id that already exists is refused with Code -1 and the name-exists
                // message.
                r = site.PostJson("BaseDataManage/" + add, "eo", "1", idField, id.ToString(), "SamplePlotName", name + "y");
                Assert.Equal(-1, (int)r["Code"]);
                Assert.Equal("名称已经存在", (string)r["Msg"]);

                // eo=5 is the details view, which shows the updated name but no save button.
                string detail = site.GetString("BaseDataManage/" + manage + "?eo=5&ID=" + id);
                Assert.Contains("value=\"" + name + "x\"", detail);
                Assert.DoesNotContain("保存</button>", detail);

                // Deleting twice: the first call answers 1, the second answers -1 because the row
                // is gone, and the list total for the name is then 0.
                Assert.Equal(1, (int)site.PostJson("BaseDataManage/" + op, "ID", id.ToString())["Code"]);
                Assert.Equal(-1, (int)site.PostJson("BaseDataManage/" + op, "ID", id.ToString())["Code"]);
                Assert.Equal(0, (int)site.PostJson("BaseDataManage/" + list, "page", "1", "rows", "10", "SamplePlotName", name)["total"]);
                // Exactly one row must remain under the other name, and it is then deleted so the
                // test leaves none behind; that answer is not checked.
                var left = site.PostJson("BaseDataManage/" + list, "page", "1", "rows", "10", "SamplePlotName", other)["rows"].Single();
                site.PostJson("BaseDataManage/" + op, "ID", (string)left[idField]);
            }
        }

        [Fact]
        public void ModelDataAreAddedListedUpdatedAndDeleted()
        {
            SampleJob("ModelIndex", "AddBaseData", "ModelDataList", "BaseDataManageIndex", "BaseDataManageOP", "ID");
        }

        [Fact]
        public void GrassSamplesAreAddedListedUpdatedAndDeleted()
        {
            SampleJob("GrassSampleIndex", "AddGrassData", "GrassSampleList", "GrassSampleManageIndex", "GrassManageOP", "Id");
        }

        [Fact]
        public void BushSamplesAreAddedListedUpdatedAndDeleted()
        {
            SampleJob("BushSampleIndex", "AddBushData", "BushSampleList", "BushSampleManageIndex", "BushSampleOp", "Id");
        }

        [Fact]
        public void SamplePlotAndSoilSiteDetailsShowTheirRows()
        {
            string plot = Site.Unique("SP"), number = Site.Unique("N"), site1 = Site.Unique("土壤点");
            // Seeds a sample plot and a soil sample straight into the database, and Execute must
            // report success for each insert.
            using (var db = DBContext.GetDapper())
            {
                Assert.True(db.Execute("insert into T_SamplePlot (SamplePlotID, Number, Township) values (@SamplePlotID, @Number, @Township)", new { SamplePlotID = plot, Number = number, Township = "乡" + plot }));
                Assert.True(db.Execute("insert into SoilSample (Id, SamplePlotName, Year, Ph20) values (@Id, @SamplePlotName, '2019', 7.25)", new { Id = Site.Unique("S"), SamplePlotName = site1 }));
            }
            using (var site = Site.SignedIn())
            {
                Assert.Contains("乡" + plot, site.GetString("BaseDataManage/GetSamplotDetail?Id=" + plot));
                string soil = site.GetString("BaseDataManage/GetSoilSiteDetail?sitename=" + Uri.EscapeDataString(site1));
                Assert.Contains(site1, soil);
                Assert.Contains("7.25", soil);
                // A site name with no soil rows must still answer 200 rather than an error status.
                Assert.Equal(System.Net.HttpStatusCode.OK, site.Get("BaseDataManage/GetSoilSiteDetail?sitename=" + Site.Unique("无")).StatusCode);
                // the sample-plot choice of the edit screens lists the plot by its number
                Assert.Contains("<option value=\"" + plot + "\">" + number + "</option>", site.GetString("BaseDataManage/GrassSampleManageIndex?eo=1"));
            }
        }

        /// <summary>
        /// Posts the bytes as the multipart field named file to the import action for T_SamplePlot,
        /// through a new HttpClient holding no cookies, and parses the JSON answer.
        /// </summary>
        private static JToken Upload(string fileName, byte[] content)
        {
            using (var client = new HttpClient { BaseAddress = new Uri(Site.Root) })
            using (var form = new MultipartFormDataContent())
            {
                form.Add(new ByteArrayContent(content), "file", fileName);
                return JToken.Parse(client.PostAsync("BaseDataManage/PostFile?name=T_SamplePlot", form).Result.Content.ReadAsStringAsync().Result);
            }
        }

        [Fact]
        public void ImportAnswersWithTheHelpersOwnMessages()
        {
            // A .txt name is refused with the file-type message, whatever the bytes are.
            var r = Upload("plots.txt", new byte[] { 1, 2, 3 });
            Assert.False((bool)r["success"]);
            Assert.Equal("导入文件类型不正确。", (string)r["message"]);

            // The workbook reader (ACE OLE DB) can't read it here: the helper's own failure answer.
            r = Upload("plots.xls", new byte[] { 1, 2, 3 });
            Assert.False((bool)r["success"]);
            Assert.StartsWith("导入失败!", (string)r["message"]);
            // a name with a folder part is saved in the upload folder as the bare name is
            Assert.Equal((string)r["message"], (string)Upload("sheets/plots.xls", new byte[] { 1, 2, 3 })["message"]);
        }
    }
}
