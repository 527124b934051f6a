/*
 * Drives the vegetation pages of a running site over HTTP with xUnit: plant families, genera under
 * a family, and plants with uploaded images. Most tests sign in through Site, create records with
 * unique names via AddFamily and AddGenus, then read them back through the paged list, detail and
 * select-list endpoints before editing and deleting them. Write calls are checked by the integer
 * Code in the JSON answer; in these tests 1 means success and -1 a refusal. Uploads use a separate
 * HttpClient that logs in on its own, and AssertUploaded fetches the three stored sizes of an
 * upload.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using Xunit;

namespace GrassPlantInfo.Tests
{
    /// <summary>Vegetation screens: plant families, genera, plants and their images.</summary>
    public class VegetationTests
    {

        /// <summary>
        /// Fields go as alternating name and value strings, so "eo", "1" sends eo=1. In these tests
        /// eo 1 adds, 2 edits and 3 deletes. The cast fails if the answer has no Code.
        /// </summary>
        private static int Code(Site site, string url, params string[] fields) { return (int)site.PostJson(url, fields)["Code"]; }

        /// <summary>
        /// Prepends page 1 with 10 rows to the filter pairs; answers carry a "rows" array and a
        /// "total" count.
        /// </summary>
        private static JToken List(Site site, string url, params string[] filter) { return site.PostJson(url, new[] { "page", "1", "rows", "10" }.Concat(filter).ToArray()); }

        private static int AddFamily(Site site, string name)
        {
            // The add must answer Code 1 before the new row is looked up again by name to learn
            // its id.
            Assert.Equal(1, Code(site, "Vegetation/PlantFamilyOp", "eo", "1", "FamilyName", name, "FamilyFremdnessName", "Latin", "FamilyFeature", "f"));
            // Single throws on zero or several rows, and the Name filter also matches longer names
            // (see the two rows found later by Name), so a family must be added before any family
            // whose name extends its own.
            return (int)List(site, "Vegetation/PlantFamilyList", "Name", name)["rows"].Single()["FamilyID"];
        }

        private static int AddGenus(Site site, int familyId, string name)
        {
            Assert.Equal(1, Code(site, "Vegetation/PlantGeneraOp", "eo", "1", "FamilyID", familyId.ToString(), "GeneraName", name));
            // Single likewise needs the genus name to match one row only, which the unique names
            // used by callers provide.
            return (int)List(site, "Vegetation/PlantGeneraList", "GeneraName", name)["rows"].Single()["GeneraID"];
        }

        /// <summary>Posts a small PNG made here (or content) as FileData to url on a signed-in session; returns the answer.</summary>
        internal static JObject Upload(string url, string fileName = "leaf.png", byte[] content = null)
        {
            // A fresh cookie container gives this client its own session, separate from any Site
            // instance, so it must log in before posting.
            using (var client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() }) { BaseAddress = new Uri(Site.Root) })
            using (var png = new MemoryStream())
            {
                // The login answer is only disposed; the session cookie it sets is what the upload
                // relies on.
                client.PostAsync("UserLogin/Login", new FormUrlEncodedContent(new Dictionary<string, string> { { "LoginName", "admin" }, { "Password", "123456" } })).Result.Dispose();
                // Draws a 300x200 solid green PNG, the size AssertUploaded checks the stored files
                // against.
                using (var bmp = new Bitmap(300, 200)) { using (var g = Graphics.FromImage(bmp)) { g.Clear(Color.Green); } bmp.Save(png, ImageFormat.Png); }
                var form = new MultipartFormDataContent();
                // When content is given, those bytes replace the PNG under the same FileData field
                // and file name.
                form.Add(new ByteArrayContent(content ?? png.ToArray()), "FileData", fileName);
                return JObject.Parse(client.PostAsync(url, form).Result.Content.ReadAsStringAsync().Result);
            }
        }

        /// <summary>The three files of an upload: _1 the original, _2 at most 150x150, _3 at most 1024x768.</summary>
        internal static void AssertUploaded(string dir, string nameTemplate)
        {
            using (var site = new Site())
            {
                // Each size suffix is put into the name template's {0} slot to build the stored
                // file's name.
                foreach (var size in new[] { "1", "2", "3" })
                {
                    var r = site.Get("UploadImgFiles/" + dir + "/" + string.Format(nameTemplate, size));
                    Assert.Equal(HttpStatusCode.OK, r.StatusCode);
                    // The 300x200 source fits inside 1024x768 and stays 300 wide in _1 and _3. In
                    // _2 it is scaled to fit 150x150, so 300x200 becomes 150x100 and the width is
                    // 150.
                    using (var img = Image.FromStream(r.Content.ReadAsStreamAsync().Result)) { Assert.Equal(size == "2" ? 150 : 300, img.Width); }
                }
            }
        }

        [Fact]
        public void UploadRefusesAFileThatIsNoImage()
        {
            // Non-image bytes under a .png name are refused, and so is a real PNG named .txt, so
            // both the contents and the extension are checked.
            Assert.Equal(-1, (int)Upload("Vegetation/UpLoadPlantImg", "notes.png", new byte[] { 1, 2, 3 })["code"]);
            Assert.Equal(-1, (int)Upload("Vegetation/UpLoadPlantImg", "leaf.txt")["code"]);
        }

        [Fact]
        public void FamilyIsAddedListedShownEditedAndDeleted()
        {
            using (var site = Site.SignedIn())
            {
                string name = Site.Unique("科"), renamed = name + "x";
                Assert.Contains("PlantFamilyDetailIndex", site.GetString("Vegetation/PlantFamilyIndex"));
                int id = AddFamily(site, name);
                AddFamily(site, name + "b");
                // The detail page opened with eo=2 must show the stored name.
                Assert.Contains(name, site.GetString("Vegetation/PlantFamilyDetailIndex?eo=2&FamilyID=" + id));
                // An edit passes the FamilyID along with every field it rewrites.
                Assert.Equal(1, Code(site, "Vegetation/PlantFamilyOp", "eo", "2", "FamilyID", id.ToString(), "FamilyName", renamed, "FamilyFremdnessName", "L2", "FamilyFeature", "f2"));
                var row = List(site, "Vegetation/PlantFamilyList", "Name", renamed)["rows"].Single();
                Assert.Equal("L2", (string)row["FamilyFremdnessName"]);
                // an edit keeps the row's place (newest first by CreateTime): the later family stays ahead
                Assert.Equal(name + "b", (string)List(site, "Vegetation/PlantFamilyList", "Name", name)["rows"][0]["FamilyName"]);
                Assert.Equal(1, Code(site, "Vegetation/PlantFamilyOp", "eo", "3", "FamilyID", id.ToString()));
                // After the delete, the renamed family no longer matches the Name filter.
                Assert.Equal(0, (int)List(site, "Vegetation/PlantFamilyList", "Name", renamed)["total"]);
            }
        }

        [Fact]
        public void DuplicateNamesAreRefusedOnAddAndOnEditOfAnother()
        {
            using (var site = Site.SignedIn())
            {
                string a = Site.Unique("科"), b = Site.Unique("科");
                int idA = AddFamily(site, a), idB = AddFamily(site, b);
                // With eo=1 any existing name is refused. With eo=2 a family may keep its own
                // name, but may not take another family's name.
                Assert.Equal(-1, Code(site, "Vegetation/ValidatePlantFamilyName", "eo", "1", "FamilyName", a));
                Assert.NotEqual(-1, Code(site, "Vegetation/ValidatePlantFamilyName", "eo", "2", "FamilyID", idA.ToString(), "FamilyName", a));
                Assert.Equal(-1, Code(site, "Vegetation/ValidatePlantFamilyName", "eo", "2", "FamilyID", idB.ToString(), "FamilyName", a));
                string genus = Site.Unique("属");
                AddGenus(site, idA, genus);
                // Genus names are checked the same way once a genus exists.
                Assert.Equal(-1, Code(site, "Vegetation/ValidatePlantGeneraName", "eo", "1", "GeneraName", genus));
            }
        }

        [Fact]
        public void GenusBelongsToItsFamilyInListsDetailAndSelectLists()
        {
            using (var site = Site.SignedIn())
            {
                string family = Site.Unique("科"), genus = Site.Unique("属");
                int familyId = AddFamily(site, family);
                // The select-list endpoint answers an array of id/text items, here holding the new
                // family.
                Assert.Contains(site.PostJson("Vegetation/GetFamilyList"), x => (int)x["id"] == familyId && (string)x["text"] == family);
                int id = AddGenus(site, familyId, genus);
                var list = List(site, "Vegetation/PlantGeneraList", "FamilyID", familyId.ToString());
                // Filtering by FamilyID returns only the one genus, and each row carries its
                // family's name.
                Assert.Equal(1, (int)list["total"]);
                Assert.Equal(family, (string)list["rows"][0]["FamilyName"]);
                Assert.Contains(site.PostJson("Vegetation/GetGeneraListByFamilyId", "FamilyID", familyId.ToString()), x => (int)x["id"] == id && (string)x["text"] == genus);
                Assert.Contains(family, site.GetString("Vegetation/PlantGeneraDetailIndex?eo=4&GeneraID=" + id));
                Assert.Equal(1, Code(site, "Vegetation/PlantGeneraOp", "eo", "2", "GeneraID", id.ToString(), "GeneraName", genus + "x", "GeneraFeature", "g2"));
                // The edit omits FamilyID and GeneraName is changed, yet the genus is still listed
                // under the same family.
                Assert.Equal("g2", (string)List(site, "Vegetation/PlantGeneraList", "FamilyID", familyId.ToString())["rows"][0]["GeneraFeature"]);
                Assert.Equal(1, Code(site, "Vegetation/PlantGeneraOp", "eo", "3", "GeneraID", id.ToString()));
                // With the only added genus deleted, the family's select list is still expected to
                // hold exactly one entry.
                Assert.Single(site.PostJson("Vegetation/GetGeneraListByFamilyId", "FamilyID", familyId.ToString()));
            }
        }

        [Fact]
        public void PlantKeepsItsUploadedImagesAndEditReplacesThem()
        {
            using (var site = Site.SignedIn())
            {
                int familyId = AddFamily(site, Site.Unique("科"));
                int generaId = AddGenus(site, familyId, Site.Unique("属"));
                var up = Upload("Vegetation/UpLoadPlantImg");
                Assert.Equal(1, (int)up["code"]);
                // The answer gives the temporary folder and a name template whose three sizes must
                // all be reachable.
                AssertUploaded((string)up["tempDir"], (string)up["newFileNamePath"]);
                // Calls DelImg on the temporary folder before the plant is saved; the detail page
                // below still shows the image name after the save.
                Assert.Equal(1, Code(site, "Vegetation/DelImg", "p", "/UploadImgFiles/" + up["tempDir"], "name", (string)up["newFileNamePath"]));
                string name = Site.Unique("植物"), imgName = (string)up["newFileNamePath"];
                var plant = new JObject { ["PlantID"] = 0, ["GeneraID"] = generaId, ["PlantName"] = name, ["FeedValue"] = "good",
                    ["ImgList"] = new JArray(new JObject { ["ImgPath"] = "/UploadImgFiles/" + up["tempDir"], ["ImgName"] = imgName, ["IsMain"] = true }) };
                // Plants are posted as one JSON string in jsondata. PlantID 0 with eo=1 adds, and
                // the image list goes in the same request.
                Assert.Equal(1, Code(site, "Vegetation/PlantOp", "jsondata", plant.ToString(), "eo", "1"));
                Assert.Equal(-1, Code(site, "Vegetation/ValidatePlantName", "eo", "1", "PlantName", name));
                var list = List(site, "Vegetation/PlantList", "GeneraID", generaId.ToString());
                Assert.Equal(1, (int)list["total"]);
                int id = (int)list["rows"][0]["PlantID"];
                string detail = site.GetString("Vegetation/PlantDetailIndex?eo=2&PlantID=" + id);
                Assert.Contains(name, detail);
                Assert.Contains(imgName, detail);
                // The edit reuses the same object with the new id and an empty ImgList, so the
                // saved images are replaced by none.
                plant["PlantID"] = id; plant["FeedValue"] = "better"; plant["ImgList"] = new JArray();
                Assert.Equal(1, Code(site, "Vegetation/PlantOp", "jsondata", plant.ToString(), "eo", "2"));
                detail = site.GetString("Vegetation/PlantDetailIndex?eo=4&PlantID=" + id);
                Assert.Contains("better", detail);
                Assert.DoesNotContain(imgName, detail);
                // A delete needs only the PlantID inside jsondata.
                Assert.Equal(1, Code(site, "Vegetation/PlantOp", "jsondata", "{\"PlantID\":" + id + "}", "eo", "3"));
                Assert.Equal(0, (int)List(site, "Vegetation/PlantList", "GeneraID", generaId.ToString())["total"]);
            }
        }
    }
}
