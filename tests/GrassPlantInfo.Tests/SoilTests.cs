/*
 * Exercises the soil screens over HTTP as the signed-in administrator: orders, groups, subgroups,
 * image upload and samples. Code posts a form and reads back its Code, and List posts page 1 with
 * 10 rows plus filter pairs. AddOrder and AddGroup create a row and look its ID up through the
 * matching list, because the add answer carries no ID. Operations pick their action with eo: 1
 * adds, 2 edits, 3 deletes, as the tests use them. Subgroup edits send a JSON object in jsondata,
 * while orders and groups send plain form fields. Samples are inserted directly into SoilSample
 * and read back through the paged list.
 */
using System;
using System.Linq;
using GrassPlantInfo.DataAccess;
using Newtonsoft.Json.Linq;
using Xunit;

namespace GrassPlantInfo.Tests
{
    /// <summary>Soil screens: orders (土纲), groups (土类), subgroups (亚类), images and samples.</summary>
    public class SoilTests
    {

        /// <summary>
        /// Every operation answers JSON with an integer Code: 1 for success and -1 for a refusal.
        /// </summary>
        private static int Code(Site site, string url, params string[] fields) { return (int)site.PostJson(url, fields)["Code"]; }

        /// <summary>
        /// The page and row fields come first, followed by any filter pairs, for example List(site,
        /// url, "Name", n) posts page=1, rows=10, Name=n.
        /// </summary>
        private static JToken List(Site site, string url, params string[] filter) { return site.PostJson(url, new[] { "page", "1", "rows", "10" }.Concat(filter).ToArray()); }

        private static int AddOrder(Site site, string name)
        {
            Assert.Equal(1, Code(site, "Soil/PlantFamilyOp", "eo", "1", "SoilOrderCode", "C1", "SoilOrderName", name));
            // The Name filter also matches longer names that contain this one, such as the
            // name+"b" order added in the first test, so the row is picked by exact name rather
            // than with a bare Single().
            return (int)List(site, "Soil/SoilOrderList", "Name", name)["rows"].Single(r => (string)r["SoilOrderName"] == name)["SoilOrderID"];
        }

        private static int AddGroup(Site site, int orderId, string name)
        {
            Assert.Equal(1, Code(site, "Soil/PlantGeneraOp", "eo", "1", "SoilOrderID", orderId.ToString(), "SoilGroupCode", "G1", "SoilGroupName", name));
            // Group names are unique here, so the filtered list must hold exactly one row.
            return (int)List(site, "Soil/PlantGeneraList", "SoilGroupName", name)["rows"].Single()["SoilGroupID"];
        }

        [Fact]
        public void OrderIsAddedListedShownEditedAndDeleted()
        {
            using (var site = Site.SignedIn())
            {
                string name = Site.Unique("土纲");
                // The index page must reference the detail page that it opens.
                Assert.Contains("SoilOrderDetailIndex", site.GetString("Soil/SoilOrderIndex"));
                int id = AddOrder(site, name);
                // The second order is created later and its name contains the first, so a Name
                // filter on the first matches both rows.
                AddOrder(site, name + "b");
                // eo=2 opens the detail page in edit mode, and it shows the stored name.
                Assert.Contains(name, site.GetString("Soil/SoilOrderDetailIndex?eo=2&FamilyID=" + id));
                // The edit changes both the code and the name, and the list filtered by the new
                // name must show code C2.
                Assert.Equal(1, Code(site, "Soil/PlantFamilyOp", "eo", "2", "SoilOrderID", id.ToString(), "SoilOrderCode", "C2", "SoilOrderName", name + "x"));
                Assert.Equal("C2", (string)List(site, "Soil/SoilOrderList", "Name", name + "x")["rows"].Single()["SoilOrderCode"]);
                // an edit keeps the row's place (newest first by CreateTime): the later order stays ahead
                Assert.Equal(name + "b", (string)List(site, "Soil/SoilOrderList", "Name", name)["rows"][0]["SoilOrderName"]);
                // After the delete, a filter on the edited name finds nothing.
                Assert.Equal(1, Code(site, "Soil/PlantFamilyOp", "eo", "3", "SoilOrderID", id.ToString()));
                Assert.Equal(0, (int)List(site, "Soil/SoilOrderList", "Name", name + "x")["total"]);
            }
        }

        [Fact]
        public void DuplicateNamesAreRefusedOnAddAndOnEditOfAnother()
        {
            using (var site = Site.SignedIn())
            {
                string a = Site.Unique("土纲"), b = Site.Unique("土纲"), g = Site.Unique("土类");
                int idA = AddOrder(site, a), idB = AddOrder(site, b);
                // On add (eo 1), a name that is already taken gives -1.
                Assert.Equal(-1, Code(site, "Soil/ValidatePlantFamilyName", "eo", "1", "SoilOrderName", a));
                // On edit (eo 2), a row keeping its own name is not refused, but order B taking
                // A's name is.
                Assert.NotEqual(-1, Code(site, "Soil/ValidatePlantFamilyName", "eo", "2", "SoilOrderID", idA.ToString(), "SoilOrderName", a));
                Assert.Equal(-1, Code(site, "Soil/ValidatePlantFamilyName", "eo", "2", "SoilOrderID", idB.ToString(), "SoilOrderName", a));
                int group = AddGroup(site, idA, g);
                Assert.Equal(-1, Code(site, "Soil/ValidatePlantGeneraName", "eo", "1", "SoilGroupName", g));
                Assert.NotEqual(-1, Code(site, "Soil/ValidatePlantGeneraName", "eo", "2", "SoilGroupID", group.ToString(), "SoilGroupName", g));
                string sub = Site.Unique("亚类");
                // Subgroups are posted as a JSON object in jsondata, with eo as a separate form
                // field.
                Assert.Equal(1, Code(site, "Soil/PlantOp", "jsondata", new JObject { ["SoilGroupID"] = group, ["SoilSubGroupName"] = sub }.ToString(), "eo", "1"));
                Assert.Equal(-1, Code(site, "Soil/ValidatePlantName", "eo", "1", "SoilSubGroupName", sub));
            }
        }

        [Fact]
        public void GroupBelongsToItsOrderInListsDetailAndSelectLists()
        {
            using (var site = Site.SignedIn())
            {
                string order = Site.Unique("土纲"), other = Site.Unique("土纲"), name = Site.Unique("土类");
                int orderId = AddOrder(site, order), otherId = AddOrder(site, other);
                // GetFamilyList gives id/text pairs for a select list, and the new order must
                // appear there.
                Assert.Contains(site.PostJson("Soil/GetFamilyList"), x => (int)x["id"] == orderId && (string)x["text"] == order);
                int id = AddGroup(site, orderId, name);
                // Listing groups by order ID shows the joined order name.
                Assert.Equal(order, (string)List(site, "Soil/PlantGeneraList", "SoilOrderID", orderId.ToString())["rows"].Single()["SoilOrderName"]);
                // The groups offered for an order must include the new one.
                Assert.Contains(site.PostJson("Soil/GetGeneraListByFamilyId", "SoilOrderID", orderId.ToString()), x => (int)x["id"] == id && (string)x["text"] == name);
                Assert.Contains(order, site.GetString("Soil/SoilGroupDetailIndex?eo=4&SoilGroupID=" + id));
                // This edit moves the group to the other order, and the list of that order must
                // then hold it with code G2.
                Assert.Equal(1, Code(site, "Soil/PlantGeneraOp", "eo", "2", "SoilGroupID", id.ToString(), "SoilOrderID", otherId.ToString(), "SoilGroupCode", "G2", "SoilGroupName", name));
                Assert.Equal("G2", (string)List(site, "Soil/PlantGeneraList", "SoilOrderID", otherId.ToString())["rows"].Single()["SoilGroupCode"]);
                Assert.Equal(1, Code(site, "Soil/PlantGeneraOp", "eo", "3", "SoilGroupID", id.ToString()));
                // Deleting leaves the other order with no groups.
                Assert.Equal(0, (int)List(site, "Soil/PlantGeneraList", "SoilOrderID", otherId.ToString())["total"]);
            }
        }

        [Fact]
        public void SubGroupIsAddedListedShownEditedAndDeleted()
        {
            using (var site = Site.SignedIn())
            {
                string order = Site.Unique("土纲"), name = Site.Unique("亚类");
                int orderId = AddOrder(site, order), groupId = AddGroup(site, orderId, Site.Unique("土类"));
                var sub = new JObject { ["SoilGroupID"] = groupId, ["SoilSubGroupCode"] = "S1", ["SoilCode"] = "K1", ["SoilSubGroupName"] = name };
                Assert.Equal(1, Code(site, "Soil/PlantOp", "jsondata", sub.ToString(), "eo", "1"));
                // The group is new, so it has a single subgroup, and the row carries the order
                // name joined through the group.
                var row = List(site, "Soil/PlantList", "SoilGroupID", groupId.ToString())["rows"].Single();
                Assert.Equal(order, (string)row["SoilOrderName"]);
                int id = (int)row["SoilSubGroupID"];
                Assert.Contains(name, site.GetString("Soil/SoilSubGroupDetailIndex?eo=2&SoilSubGroupID=" + id));
                // The edit posts the same object with its ID added and one field changed, and the
                // list must then show K2.
                sub["SoilSubGroupID"] = id; sub["SoilCode"] = "K2";
                Assert.Equal(1, Code(site, "Soil/PlantOp", "jsondata", sub.ToString(), "eo", "2"));
                Assert.Equal("K2", (string)List(site, "Soil/PlantList", "SoilSubGroupName", name)["rows"].Single()["SoilCode"]);
                // Deleting needs only the subgroup ID inside the JSON.
                Assert.Equal(1, Code(site, "Soil/PlantOp", "jsondata", "{\"SoilSubGroupID\":" + id + "}", "eo", "3"));
                Assert.Equal(0, (int)List(site, "Soil/PlantList", "SoilGroupID", groupId.ToString())["total"]);
            }
        }

        [Fact]
        public void UploadedImageIsSavedWithItsTwoThumbnails()
        {
            // The upload answer gives filepath and filename, and DelImg takes the same pair to
            // remove the saved file afterwards.
            var up = VegetationTests.Upload("Soil/UpLoadPlantImg");
            Assert.Equal(1, (int)up["Code"]);
            VegetationTests.AssertUploaded((string)up["filepath"], (string)up["filename"]);
            using (var site = Site.SignedIn())
            {
                Assert.Equal(1, Code(site, "Soil/DelImg", "p", (string)up["filepath"], "name", (string)up["filename"]));
            }
        }

        [Fact]
        public void UploadRefusesAFileThatIsNoImage()
        {
            // Three arbitrary bytes under a .png name are refused, as is a .txt file.
            Assert.Equal(-1, (int)VegetationTests.Upload("Soil/UpLoadPlantImg", "notes.png", new byte[] { 1, 2, 3 })["Code"]);
            Assert.Equal(-1, (int)VegetationTests.Upload("Soil/UpLoadPlantImg", "leaf.txt")["Code"]);
        }

        [Fact]
        public void SamplesArePagedAndFilteredByNameAndYear()
        {
            string name = Site.Unique("样地");
            using (var db = DBContext.GetDapper())
            {
                // Three samples with one unique plot name: one in 2019 and two in 2020.
                foreach (var y in new[] { "2019", "2020", "2020" })
                {
                    // Id is a 32-hex-digit GUID string.
                    Assert.True(db.Execute("INSERT INTO [SoilSample] ([Id], [SamplePlotName], [Year], [Ph20]) VALUES (@Id, @Name, @Year, 7.5)", new { Id = Guid.NewGuid().ToString("N"), Name = name, Year = y }));
                }
            }
            using (var site = Site.SignedIn())
            {
                Assert.Contains("SoilSampleList", site.GetString("Soil/SoilSampleIndex"));
                // With 3 matches and 2 rows per page, page 2 holds just one row, while total still
                // reports 3.
                var page = site.PostJson("Soil/SoilSampleList", "page", "2", "rows", "2", "SamplePlotName", name);
                Assert.Equal(3, (int)page["total"]);
                Assert.Equal(7.5m, (decimal)page["rows"].Single()["Ph20"]);
                // Adding the Year filter leaves only the two samples from 2020.
                Assert.Equal(2, (int)List(site, "Soil/SoilSampleList", "SamplePlotName", name, "Year", "2020")["total"]);
            }
        }
    }
}
