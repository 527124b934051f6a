/*
 * Tests user, role, control-area and function management over HTTP as the administrator, plus a
 * few direct service calls. AddUser and AddRole post an add and then read the new ID from the
 * filtered list, asserting exactly one match, which the unique names ensure. Operations choose
 * their action with eo: 1 adds, 2 edits, 3 deletes. Sign-in attempts through Site.SignedIn show
 * whether an edit took effect, since it throws InvalidOperationException when the login Code is
 * not 1. The function tests build a top-level entry and its children, and delete children before
 * parents.
 */
using System;
using System.Linq;
using System.Net;
using GrassPlantInfo.Contract.DTO.Admin;
using GrassPlantInfo.Service;
using Newtonsoft.Json.Linq;
using Xunit;

namespace GrassPlantInfo.Tests
{
    /// <summary>Issue 7: users, roles and functions (User/*, Function/*).</summary>
    public class UserTests
    {

        /// <summary>Adds a user through User/UserOp and returns its UserID (found through User/UserList).</summary>
        static int AddUser(Site site, string login, string password, int roleId)
        {
            // The add posts the plain password along with a role; the user's display name is the
            // login with a fixed prefix.
            Assert.Equal(1, (int)site.PostJson("User/UserOp", "eo", "1", "LoginName", login, "UserName", "测试" + login, "Password", password, "Status", "1", "RoleID", roleId.ToString())["Code"]);
            var list = site.PostJson("User/UserList", "page", "1", "rows", "10", "LoginName", login);
            // The login is unique, so a filter on it must find exactly one user, whose ID is
            // returned.
            Assert.Equal(1, (int)list["total"]);
            return (int)list["rows"][0]["UserID"];
        }

        static int AddRole(Site site, string name)
        {
            Assert.Equal(1, (int)site.PostJson("User/RoleOp", "eo", "1", "RoleName", name, "bak", "b")["Code"]);
            var list = site.PostJson("User/RoleList", "page", "1", "rows", "10", "RoleName", name);
            Assert.Equal(1, (int)list["total"]);
            return (int)list["rows"][0]["RoleID"];
        }

        [Fact]
        public void ScreensRender()
        {
            using (var site = Site.SignedIn())
            {
                // Each screen is checked for a URL or text it must contain, proving it renders for
                // the administrator.
                Assert.Contains("User/UserList", site.GetString("User/UserIndex"));
                Assert.Contains("User/ValidateUserLoginName", site.GetString("User/UserOpIndex?eo=1"));
                // User 1 is the seeded admin, so its edit page shows that login.
                Assert.Contains("admin", site.GetString("User/UserOpIndex?eo=2&UserID=1"));
                Assert.Contains("User/SetControlArea", site.GetString("User/UserSetIndex?UserID=1"));
                Assert.Contains("User/UpdatePassword", site.GetString("User/UpdatePwd"));
                Assert.Contains("User/RoleList", site.GetString("User/RoleIndex"));
                Assert.Contains("超级管理员", site.GetString("User/RoleOpIndex?eo=2&RoleID=1"));
                Assert.Contains("User/BindFunction", site.GetString("User/RoleBindFunction?RoleID=1"));
                Assert.Contains("Function/FunctionOP", site.GetString("Function/FunctionIndex"));
                Assert.Contains("Function/FunctionOP", site.GetString("User/FunctionIndex"));
            }
        }

        [Fact]
        public void UserIsAddedSearchedEditedAndDeleted()
        {
            using (var site = Site.SignedIn())
            {
                string login = Site.Unique("u");
                int id = AddUser(site, login, "pw1", 1);
                Assert.Equal(-1, (int)site.PostJson("User/ValidateUserLoginName", "LoginName", login)["Code"]);
                Assert.Equal(1, (int)site.PostJson("User/ValidateUserLoginName", "LoginName", Site.Unique("u"))["Code"]);
                Assert.Equal(1, (int)site.PostJson("User/UserList", "page", "1", "rows", "10", "UserName", "测试" + login)["total"]);
                // The new user can sign in, and the session is disposed at once.
                Site.SignedIn(login, "pw1").Dispose();

                // Setting Status to 0 disables the user: the list shows the disabled status text
                // and sign-in then fails.
                Assert.Equal(1, (int)site.PostJson("User/UserOp", "eo", "2", "UserID", id.ToString(), "Status", "0", "RoleID", "1")["Code"]);
                Assert.Equal("不可用", (string)site.PostJson("User/UserList", "page", "1", "rows", "10", "LoginName", login)["rows"][0]["Statustxt"]);
                Assert.Throws<InvalidOperationException>(() => Site.SignedIn(login, "pw1"));

                // After the delete, a filter on the login finds no users.
                Assert.Equal(1, (int)site.PostJson("User/UserOp", "eo", "3", "UserID", id.ToString())["Code"]);
                Assert.Equal(0, (int)site.PostJson("User/UserList", "page", "1", "rows", "10", "LoginName", login)["total"]);
            }
        }

        [Fact]
        public void UserControlAreasAreSavedAndShownChecked()
        {
            using (var site = Site.SignedIn())
            {
                int id = AddUser(site, Site.Unique("a"), "pw", 1);
                var areas = (JArray)site.PostJson("User/GetControlAreaList", "UserID", id.ToString());
                // The test needs at least two areas to choose from.
                Assert.True(areas.Count >= 2);
                var chosen = new JArray(areas[0], areas[1]);
                // The chosen area objects are posted back as a JSON array along with the user ID.
                Assert.Equal(1, (int)site.PostJson("User/SetControlArea", "json", chosen.ToString(), "UserId", id.ToString())["Code"]);
                var again = (JArray)site.PostJson("User/GetControlAreaList", "UserID", id.ToString());
                // The reloaded list must mark exactly those two IDs as checked, in the same order.
                Assert.Equal(new[] { (int)areas[0]["id"], (int)areas[1]["id"] }, again.Where(a => (bool)a["check"]).Select(a => (int)a["id"]));
            }
        }

        [Fact]
        public void ControlAreaIsAddedUpdatedAndListed()
        {
            string name = Site.Unique("区");
            // This test calls ControlAreaService directly, without the site.
            Assert.True(ControlAreaService.Add(new ControlAreaDto { Name = name, ParentId = "1", ActionName = "a" }));
            var area = ControlAreaService.GetControlAreaByName(new ControlAreaDto { Name = name }).Single();
            area.ActionName = "b";
            Assert.True(ControlAreaService.Update(area));
            Assert.Equal("b", ControlAreaService.GetList().Single(a => a.ControlAreaID == area.ControlAreaID).ActionName);
            // Deleting the area leaves no trace of the test.
            Assert.True(ControlAreaService.Del(area.ControlAreaID));
        }

        [Fact]
        public void UserChangesPasswordAndSignsInWithIt()
        {
            using (var admin = Site.SignedIn())
            {
                string login = Site.Unique("p");
                AddUser(admin, login, "old", 1);
                using (var user = Site.SignedIn(login, "old"))
                {
                    // The change is made from the user's own session, and only the new password is
                    // sent.
                    Assert.Equal(1, (int)user.PostJson("User/UpdatePassword", "Password", "new")["Code"]);
                }
                // The new password signs in, while the old one makes SignedIn throw.
                Site.SignedIn(login, "new").Dispose();
                Assert.Throws<InvalidOperationException>(() => Site.SignedIn(login, "old"));
            }
        }

        [Fact]
        public void RoleIsAddedSearchedEditedAndDeleted()
        {
            using (var site = Site.SignedIn())
            {
                string name = Site.Unique("r");
                int id = AddRole(site, name);
                // Validation gives -1 for a taken role name and 1 for an unused one.
                Assert.Equal(-1, (int)site.PostJson("User/ValidateRoleName", "RoleName", name)["Code"]);
                Assert.Equal(1, (int)site.PostJson("User/ValidateRoleName", "RoleName", Site.Unique("r"))["Code"]);
                Assert.Contains(site.PostJson("User/GetAllRole"), r => (string)r["RoleName"] == name);

                // The edit changes only the remark field bak, which the filtered list then shows.
                Assert.Equal(1, (int)site.PostJson("User/RoleOp", "eo", "2", "RoleID", id.ToString(), "bak", "备注2")["Code"]);
                Assert.Equal("备注2", (string)site.PostJson("User/RoleList", "page", "1", "rows", "10", "RoleName", name)["rows"][0]["bak"]);

                Assert.Equal(1, (int)site.PostJson("User/RoleOp", "eo", "3", "RoleID", id.ToString())["Code"]);
                Assert.Equal(0, (int)site.PostJson("User/RoleList", "page", "1", "rows", "10", "RoleName", name)["total"]);
            }
        }

        [Fact]
        public void RoleFunctionsLimitTheMenuAndThePages()
        {
            using (var admin = Site.SignedIn())
            {
                int role = AddRole(admin, Site.Unique("f"));
                // 2 用户管理 (group), 3 用户列表 (User/UserIndex), as seeded.
                var json = new JArray(new JObject { { "id", 2 } }, new JObject { { "id", 3 } }).ToString();
                // The role is bound to just those two function IDs.
                Assert.Equal(1, (int)admin.PostJson("User/BindFunction", "json", json, "RoleID", role.ToString())["Code"]);
                var tree = (JArray)admin.PostJson("User/GetFunctionList", "RoleID", role.ToString());
                // The IDs are sorted before comparing, so the order of the tree does not matter.
                Assert.Equal(new[] { 2, 3 }, tree.Where(t => (bool)t["check"]).Select(t => (int)t["id"]).OrderBy(i => i));

                string login = Site.Unique("m");
                AddUser(admin, login, "pw", role);
                using (var user = Site.SignedIn(login, "pw"))
                {
                    string home = user.GetString("Home/Index");
                    Assert.Contains("User/UserIndex", home);
                    Assert.DoesNotContain("User/RoleIndex", home);
                    // The bound page opens with 200, while an unbound one redirects to
                    // NoAuthority; Site does not follow redirects, so Location can be read.
                    Assert.Equal(HttpStatusCode.OK, user.Get("User/UserIndex").StatusCode);
                    Assert.Contains("ErrorOp/NoAuthority", user.Get("User/RoleIndex").Headers.Location.ToString());
                    Assert.Contains("没有权限", user.GetString("ErrorOp/NoAuthority"));
                }
            }
        }

        [Fact]
        public void FunctionEntryIsAddedEditedAndDeletedWhenChildless()
        {
            using (var site = Site.SignedIn())
            {
                string name = Site.Unique("菜单");
                // Id 0 as the parent makes a new top-level entry, and a second add with the same
                // name is refused with -1.
                Assert.Equal(1, (int)site.PostJson("Function/FunctionOP", "eo", "1", "Id", "0", "FunctionName", name, "IsValid", "true")["Code"]);
                Assert.Equal(-1, (int)site.PostJson("Function/FunctionOP", "eo", "1", "Id", "0", "FunctionName", name)["Code"]);
                var parent = site.PostJson("Function/FunctionList")["rows"].Single(r => (string)r["FunctionName"] == name);
                // A top-level entry is listed at FunctionLevel 2.
                Assert.Equal(2, (int)parent["FunctionLevel"]);
                string pid = (string)parent["FunctionID"];

                // Posting with the parent's ID as Id adds a child, which the list links back
                // through _parentId.
                Assert.Equal(1, (int)site.PostJson("Function/FunctionOP", "eo", "1", "Id", pid, "FunctionName", name + "子", "ControllersName", "X", "ActionName", "Y")["Code"]);
                var child = site.PostJson("Function/FunctionList")["rows"].Single(r => (string)r["FunctionName"] == name + "子");
                Assert.Equal(pid, (string)child["_parentId"]);
                // Deleting a parent that still has a child is refused, and so is deleting entry 1
                // with pid 0.
                Assert.Equal(-1, (int)site.PostJson("Function/DelFunction", "id", pid, "pid", "1")["Code"]);
                Assert.Equal(-1, (int)site.PostJson("Function/DelFunction", "id", "1", "pid", "0")["Code"]);

                // eo 2 edits the child, with Id as its parent and FunctionID as the child itself.
                Assert.Equal(1, (int)site.PostJson("Function/FunctionOP", "eo", "2", "Id", pid, "FunctionID", (string)child["FunctionID"], "FunctionName", name + "改", "ControllersName", "X", "ActionName", "Z")["Code"]);
                var edited = site.PostJson("User/GetFunctionByFuncID", "FunctionID", (string)child["FunctionID"]);
                Assert.Equal(name + "改", (string)edited["FunctionName"]);
                // The edit posts no IsValid field, and the stored entry reads back with IsValid
                // false.
                Assert.False((bool)edited["IsValid"]);

                // The child is removed first, after which the parent can be deleted too.
                Assert.Equal(1, (int)site.PostJson("Function/DelFunction", "id", (string)child["FunctionID"], "pid", pid)["Code"]);
                Assert.Equal(1, (int)site.PostJson("Function/DelFunction", "id", pid, "pid", "1")["Code"]);
                // GetAllFunction names its entries in a field called name, and none may start with
                // the test's name.
                Assert.DoesNotContain(site.PostJson("User/GetAllFunction"), f => ((string)f["name"]).StartsWith(name));
            }
        }

        [Fact]
        public void ChildCodesStayUniqueAfterASiblingIsDeleted()
        {
            using (var site = Site.SignedIn())
            {
                string name = Site.Unique("码");
                // Post is used instead of PostJson because these answers are not checked; the rows
                // are found later through the list.
                site.Post("Function/FunctionOP", "eo", "1", "Id", "0", "FunctionName", name);
                string pid = (string)site.PostJson("Function/FunctionList")["rows"].Single(r => (string)r["FunctionName"] == name)["FunctionID"];
                foreach (var child in new[] { "甲", "乙" }) { site.Post("Function/FunctionOP", "eo", "1", "Id", pid, "FunctionName", name + child); }
                var first = site.PostJson("Function/FunctionList")["rows"].Single(r => (string)r["FunctionName"] == name + "甲");
                // The first child is deleted, so the third child is added while only one sibling
                // is left.
                Assert.Equal(1, (int)site.PostJson("Function/DelFunction", "id", (string)first["FunctionID"], "pid", pid)["Code"]);
                site.Post("Function/FunctionOP", "eo", "1", "Id", pid, "FunctionName", name + "丙");
                // The MemCode of every child left under the parent is collected.
                var codes = site.PostJson("Function/FunctionList")["rows"].Where(r => ((string)r["FunctionName"]).StartsWith(name) && (string)r["_parentId"] == pid).Select(r => (string)r["MemCode"]).ToList();
                // The two children left, the second and the third, must have different codes.
                Assert.Equal(2, codes.Distinct().Count());
            }
        }
    }
}
