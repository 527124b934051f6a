/*
 * Checks that the dictionary screens return types and entries as a parent-linked tree. It also
 * walks a project through save, duplicate refusal, search, edit, display and delete on a signed-in
 * site.
 */
using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace GrassPlantInfo.Tests
{
    /// <summary>Issue 8: dictionary and projects (Dictionary/*, Project/*).</summary>
    public class DictionaryProjectTests
    {
        [Fact]
        public void DictionaryShowsTypesAndEntriesAsATree()
        {
            using (var site = Site.SignedIn())
            {
                Assert.Contains("Dictionary/GetTree", site.GetString("Dictionary/Index"));
                var types = (JArray)site.PostJson("Dictionary/GetTypes");
                Assert.Contains(types, t => (string)t["text"] == "草地类型");
                var rows = site.PostJson("Dictionary/GetTree")["rows"];
                // The tree rows are flat: a child points to its parent through "_parentId", which
                // must equal the id of the row named 温性草原类.
                var child = rows.First(r => (string)r["name"] == "长芒草型");
                Assert.Equal("温性草原类", (string)rows.Single(r => (int)r["id"] == (int)child["_parentId"])["name"]);
                // GetAll returns as many rows as the tree does.
                Assert.Equal(rows.Count(), site.PostJson("Dictionary/GetAll")["rows"].Count());
            }
        }

        [Fact]
        public void ProjectIsAddedFoundEditedShownAndDeleted()
        {
            using (var site = Site.SignedIn())
            {
                string index = site.GetString("Project/Index");
                Assert.Contains("Project/OpProject?eo=1", index);
                Assert.Contains("canDel = true", index);
                Assert.Contains("Project/OpProjectSave", site.GetString("Project/OpProject?eo=1"));

                string name = Site.Unique("项目");
                Assert.Equal(1, (int)site.PostJson("Project/OpProjectSave", "eo", "1", "Name", name, "Yearly", "2024", "Xian", "盐池县")["Code"]);
                // Saving the same name again with eo=1 gives -1, so a taken project name is
                // refused.
                Assert.Equal(-1, (int)site.PostJson("Project/OpProjectSave", "eo", "1", "Name", name, "Yearly", "2024")["Code"]);
                var found = site.PostJson("Project/ProjectList", "Name", name)["rows"];
                Assert.Single(found);
                string id = (string)found[0]["Id"];

                // eo=2 with the found Id changes Yearly and Xian, which the eo=4 page must then
                // show.
                Assert.Equal(1, (int)site.PostJson("Project/OpProjectSave", "eo", "2", "Id", id, "Name", name, "Yearly", "2025", "Xian", "海原县")["Code"]);
                string details = site.GetString("Project/OpProject?eo=4&ID=" + id);
                Assert.Contains("海原县", details);
                Assert.Contains("2025", details);

                Assert.Equal(1, (int)site.PostJson("Project/DelProject", "id", id)["Code"]);
                Assert.Empty(site.PostJson("Project/ProjectList", "Name", name)["rows"]);
            }
        }
    }
}
