/*
 * Drives the order, family, genus and biohazard screens of a signed-in site over HTTP and checks
 * each one through add, list, edit, show and delete. Rows and Code post form pairs and read the
 * JSON reply. AddOrder, AddFamily and AddGenus build on them: each creates a row and finds its id
 * by name. The tests chain these helpers because a family needs an order and a genus needs both.
 * The eo field picks the operation: 1 adds, 2 edits, 3 deletes, and the eo=4 detail page shows the
 * saved row. For these actions a Code of 1 means success.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace GrassPlantInfo.Tests
{
    /// <summary>Biohazard screens (orders, families, genera, biohazards) through the started site.</summary>
    public class BiohazardTests
    {

        /// <summary>
        /// Posts to the named list action with page 1 and 10 rows ahead of the caller's filter
        /// pairs and returns the "rows" array, so a lookup only sees the first ten matches.
        /// </summary>
        static JArray Rows(Site s, string list, params string[] f)
        {
            return (JArray)s.PostJson("Biohazard/" + list, new[] { "page", "1", "rows", "10" }.Concat(f).ToArray())["rows"];
        }

        /// <summary>
        /// Posts the given name and value pairs and reads the integer "Code" of the JSON reply.
        /// </summary>
        static int Code(Site s, string action, params string[] f) { return (int)s.PostJson("Biohazard/" + action, f)["Code"]; }

        /// <summary>
        /// Pulls the value of the input named CreateTime out of a detail page so that an edit can
        /// post it back.
        /// </summary>
        static string CreateTime(string page) { return Regex.Match(page, "name=\"CreateTime\" value=\"([^\"]*)\"").Groups[1].Value; }

        /// <summary>
        /// Adds an order, asserts success, then finds it by name; Single() throws unless exactly
        /// one row matches, so the name must belong to this order alone.
        /// </summary>
        static int AddOrder(Site s, string name)
        {
            Assert.Equal(1, Code(s, "OrderDto", "eo", "1", "OrderName", name));
            return (int)Rows(s, "OrderList", "Name", name).Single()["OrderId"];
        }

        static int AddFamily(Site s, int orderId, string name)
        {
            Assert.Equal(1, Code(s, "FamilyDto", "eo", "1", "FamilyName", name, "OrderId", orderId.ToString()));
            return (int)Rows(s, "FamilyList", "Name", name).Single()["FamilyId"];
        }

        /// <summary>
        /// The genus lookup filters by order and family as well as name, using the same ids the add
        /// posted.
        /// </summary>
        static int AddGenus(Site s, int orderId, int familyId, string name)
        {
            Assert.Equal(1, Code(s, "GenusDto", "eo", "1", "GenusName", name, "OrderId", orderId.ToString(), "FamilyId", familyId.ToString()));
            return (int)Rows(s, "GenusList", "Name", name, "OrderId", orderId.ToString(), "FamilyId", familyId.ToString()).Single()["GenusId"];
        }

        /// <summary>
        /// True when any item of a plain list reply carries the given "id"; these lists use a
        /// lower-case id field, not OrderId or FamilyId.
        /// </summary>
        static bool Lists(JToken items, int id) { return items.Any(x => (int)x["id"] == id); }

        [Fact]
        public void OrderAddListEditDelete()
        {
            using (var s = Site.SignedIn())
            {
                string name = Site.Unique("目");
                int id = AddOrder(s, name);
                Assert.Contains("OrderList", s.GetString("Biohazard/OrderIndex"));
                Assert.Contains("name=\"OrderName\"", s.GetString("Biohazard/OrderDetailIndex?eo=1"));
                Assert.True(Lists(s.PostJson("Biohazard/GetOrderList"), id));
                // The eo=2 page is the edit form; the edit below posts back the CreateTime read
                // from it.
                string page = s.GetString("Biohazard/OrderDetailIndex?eo=2&OrderID=" + id);
                Assert.Contains(name, page);
                // Edits the name by appending a suffix; the eo=4 page must then show the new name.
                Assert.Equal(1, Code(s, "OrderDto", "eo", "2", "OrderId", id.ToString(), "OrderName", name + "改", "CreateTime", CreateTime(page)));
                Assert.Contains(name + "改", s.GetString("Biohazard/OrderDetailIndex?eo=4&OrderID=" + id));
                Assert.Equal(1, Code(s, "OrderDto", "eo", "3", "OrderId", id.ToString()));
                Assert.Empty(Rows(s, "OrderList", "Name", name));
            }
        }

        [Fact]
        public void FamilyAddListEditDelete()
        {
            using (var s = Site.SignedIn())
            {
                string order = Site.Unique("目"), name = Site.Unique("科");
                int orderId = AddOrder(s, order);
                int id = AddFamily(s, orderId, name);
                // The family list row carries the name of its order, not just the order's id.
                Assert.Equal(order, (string)Rows(s, "FamilyList", "Name", name, "OrderId", orderId.ToString()).Single()["OrderName"]);
                // GetFamilyListByOrderId takes the order id as "pId", while the genus counterpart
                // takes the family id as "Id".
                Assert.True(Lists(s.PostJson("Biohazard/GetFamilyListByOrderId", "pId", orderId.ToString()), id));
                Assert.True(Lists(s.PostJson("Biohazard/GetFamilyList"), id));
                Assert.Contains("FamilyList", s.GetString("Biohazard/FamilyIndex"));
                string page = s.GetString("Biohazard/FamilyDetailIndex?eo=2&FamilyID=" + id);
                Assert.Contains(name, page);
                Assert.Equal(1, Code(s, "FamilyDto", "eo", "2", "FamilyId", id.ToString(), "FamilyName", name + "改", "CreateTime", CreateTime(page)));
                // Single confirms that the edited name matches exactly one row.
                Assert.Single(Rows(s, "FamilyList", "Name", name + "改"));
                Assert.Equal(1, Code(s, "FamilyDto", "eo", "3", "FamilyId", id.ToString()));
                Assert.Empty(Rows(s, "FamilyList", "Name", name));
            }
        }

        [Fact]
        public void GenusAddListEditDelete()
        {
            using (var s = Site.SignedIn())
            {
                string name = Site.Unique("属");
                int orderId = AddOrder(s, Site.Unique("目")), familyId = AddFamily(s, orderId, Site.Unique("科"));
                int id = AddGenus(s, orderId, familyId, name);
                Assert.True(Lists(s.PostJson("Biohazard/GetGenusListByFamilyId", "Id", familyId.ToString()), id));
                Assert.Contains("GenusList", s.GetString("Biohazard/GenusIndex"));
                string page = s.GetString("Biohazard/GenusDetailIndex?eo=2&GenusID=" + id);
                Assert.Contains(name, page);
                Assert.Equal(1, Code(s, "GenusDto", "eo", "2", "GenusId", id.ToString(), "GenusName", name + "改", "CreateTime", CreateTime(page)));
                Assert.Single(Rows(s, "GenusList", "Name", name + "改"));
                Assert.Equal(1, Code(s, "GenusDto", "eo", "3", "GenusId", id.ToString()));
                Assert.Empty(Rows(s, "GenusList", "Name", name));
            }
        }

        [Fact]
        public void BiohazardAddListEditDeleteWithPictures()
        {
            using (var s = Site.SignedIn())
            {
                string order = Site.Unique("目"), family = Site.Unique("科"), genus = Site.Unique("属"), name = Site.Unique("害");
                int orderId = AddOrder(s, order), familyId = AddFamily(s, orderId, family), genusId = AddGenus(s, orderId, familyId, genus);
                // The bio is sent as one JSON string in "jsondata"; BioId 0 marks an add. The same
                // object is reused for the edit further down.
                var bio = new JObject { { "BioId", "0" }, { "OrderId", orderId.ToString() }, { "FamilyId", familyId.ToString() }, { "GenusId", genusId.ToString() },
                    { "BioName", name }, { "BioAlias", "别名" }, { "Feature", "特征" }, { "FeaturePic", "/img/f.jpg" }, { "DistributionMap", "/img/d.jpg" } };
                Assert.Equal(1, Code(s, "BiohazardOp", "eo", "1", "jsondata", bio.ToString(Formatting.None)));
                var row = Rows(s, "BioList", "BioName", name, "OrderId", orderId.ToString()).Single();
                // In BioList the OrderId, FamilyId and GenusId columns hold the names of the
                // order, family and genus, not their numeric ids.
                Assert.Equal(new[] { order, family, genus }, new[] { (string)row["OrderId"], (string)row["FamilyId"], (string)row["GenusId"] });
                int id = (int)row["BioId"];
                // A second bio whose name extends the first is added, so the BioName filter
                // matches both rows.
                Assert.Equal(1, Code(s, "BiohazardOp", "eo", "1", "jsondata", new JObject { { "BioId", "0" }, { "BioName", name + "2" } }.ToString(Formatting.None)));
                // With one row per page the reply carries a single row, while "total" still counts
                // both matches, 2.
                var page1 = s.PostJson("Biohazard/BioList", "page", "1", "rows", "1", "BioName", name);
                Assert.Equal(2, (int)page1["total"]);
                Assert.Single(page1["rows"]);
                Assert.Contains("BioList", s.GetString("Biohazard/BiohazardIndex"));
                string page = s.GetString("Biohazard/BioDetailIndex?eo=2&BioId=" + id);
                Assert.Contains("/img/f.jpg", page);
                // Turns the add object into an edit: the real id, a changed DistributionMap and
                // the CreateTime read from the edit page.
                bio["BioId"] = id.ToString(); bio["DistributionMap"] = "/img/d2.jpg"; bio["CreateTime"] = CreateTime(page);
                Assert.Equal(1, Code(s, "BiohazardOp", "eo", "2", "jsondata", bio.ToString(Formatting.None)));
                Assert.Contains("/img/d2.jpg", s.GetString("Biohazard/BioDetailIndex?eo=4&BioId=" + id));
                // Deletes every row the name filter finds, the second bio included; each id goes
                // into the JSON as a bare number.
                foreach (var r in Rows(s, "BioList", "BioName", name))
                {
                    Assert.Equal(1, Code(s, "BiohazardOp", "eo", "3", "jsondata", "{\"BioId\":" + r["BioId"] + "}"));
                }
                Assert.Empty(Rows(s, "BioList", "BioName", name));
            }
        }

        [Fact]
        public void DuplicateNamesAreRefusedOnAddButNotForTheRowItself()
        {
            using (var s = Site.SignedIn())
            {
                string order = Site.Unique("目"), family = Site.Unique("科"), genus = Site.Unique("属"), bio = Site.Unique("害");
                int orderId = AddOrder(s, order), familyId = AddFamily(s, orderId, family), genusId = AddGenus(s, orderId, familyId, genus);
                // A bio is added with only its name in the JSON, which is all the duplicate check
                // needs.
                Assert.Equal(1, Code(s, "BiohazardOp", "eo", "1", "jsondata", "{\"BioName\":\"" + bio + "\"}"));
                int bioId = (int)Rows(s, "BioList", "BioName", bio).Single()["BioId"];
                // Each entry holds the validate action, the name field, the taken name, the id
                // field and that row's id; genera use the action ValidateName.
                var checks = new[] {
                    new[] { "ValidateOrderName", "OrderName", order, "OrderId", orderId.ToString() },
                    new[] { "ValidateFamilyName", "FamilyName", family, "FamilyId", familyId.ToString() },
                    new[] { "ValidateName", "GenusName", genus, "GenusId", genusId.ToString() },
                    new[] { "ValidateBioName", "BioName", bio, "BioId", bioId.ToString() } };
                foreach (var c in checks)
                {
                    // With eo=1, a name already in use gives -1, while the same name with a suffix
                    // is not refused.
                    Assert.Equal(-1, Code(s, c[0], "eo", "1", c[1], c[2]));
                    Assert.NotEqual(-1, Code(s, c[0], "eo", "1", c[1], c[2] + "新"));
                    // With eo=2 and the row's own id, the row may keep its name; with id 0 the
                    // name counts as taken by another row and gives -1.
                    Assert.NotEqual(-1, Code(s, c[0], "eo", "2", c[1], c[2], c[3], c[4]));
                    Assert.Equal(-1, Code(s, c[0], "eo", "2", c[1], c[2], c[3], "0"));
                }
            }
        }
    }
}
