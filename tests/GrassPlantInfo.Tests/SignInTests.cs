using System;
using GrassPlantInfo.CommonTools;
using GrassPlantInfo.DataAccess;
using GrassPlantInfo.Utility;
using Xunit;

namespace GrassPlantInfo.Tests
{
    /// <summary>
    /// Issue 6: sign-in, captcha, sign-out, the home frame and the permission checks, on the started site.
    /// </summary>
    public class SignInTests
    {
        /// <summary>Adds a user with the given password; with a role (when roleFunctions is not null) bound to those functions.</summary>
        private static string AddUser(int[] roleFunctions)
        {
            string name = "u" + Guid.NewGuid().ToString("N").Substring(0, 10);
            string password = new Encryption(ConfigInfo.AESEncryptKey, ConfigInfo.AESEncryptIV).AESEncrypt("pw");
            using (var db = DBContext.GetDapper())
            {
                int userId = db.ExecuteScalar("insert into T_UserInfo(UserName,LoginName,Password,Status,IsDelete) values(@Name,@Name,@Password,1,0); select @@IDENTITY", new { Name = name, Password = password });
                if (roleFunctions != null)
                {
                    int roleId = db.ExecuteScalar("insert into T_Roles(RoleName,IsDelete) values(@Name,0); select @@IDENTITY", new { Name = name });
                    db.Execute("insert into R_User_Roles(UserID,RoleID,IsDelete) values(@userId,@roleId,0)", new { userId, roleId });
                    foreach (int functionId in roleFunctions)
                    {
                        db.Execute("insert into R_Roles_Function(RoleID,FunctionID) select @roleId,FunctionID from T_Function where FunctionID=@functionId", new { roleId, functionId });
                    }
                }
            }
            return name;
        }

        private static int FunctionId(string controller, string action)
        {
            using (var db = DBContext.GetDapper())
            {
                return db.ExecuteScalar("select FunctionID from T_Function where ControllersName=@controller and ActionName=@action", new { controller, action });
            }
        }

        [Fact]
        public void AdministratorSignsInAndSeesTheMenu()
        {
            using (var site = Site.SignedIn())
            {
                string home = site.GetString("Home/Index");
                Assert.Contains("/User/UserIndex", home);
                Assert.Contains("/Grass/Index", home);
                Assert.Contains("/UserLogin/Logout", home);
            }
        }

        [Fact]
        public void SignInRefusesWrongPasswordAndUsersWithoutRoleOrFunctions()
        {
            using (var site = new Site())
            {
                Assert.Equal("用户密码错误", (string)site.PostJson("UserLogin/Login", "LoginName", "admin", "Password", "wrong")["Msg"]);
                Assert.Equal("未给用户分配角色", (string)site.PostJson("UserLogin/Login", "LoginName", AddUser(null), "Password", "pw")["Msg"]);
                Assert.Equal("未给用户分配权限", (string)site.PostJson("UserLogin/Login", "LoginName", AddUser(new int[0]), "Password", "pw")["Msg"]);
            }
        }

        [Fact]
        public void CaptchaIsAJpegAndAWrongCodeFails()
        {
            using (var site = new Site())
            {
                var image = site.Get("UserLogin/GetVerifycode");
                Assert.Equal("image/jpeg", image.Content.Headers.ContentType.MediaType);
                byte[] bytes = image.Content.ReadAsByteArrayAsync().Result;
                Assert.True(bytes.Length > 100 && bytes[0] == 0xFF && bytes[1] == 0xD8);
                Assert.Equal(-1, (int)site.PostJson("UserLogin/VerifyCode", "code", "0")["Code"]);
            }
        }

        [Fact]
        public void SignOutAndNoSessionGoBackToTheLoginPage()
        {
            using (var site = Site.SignedIn())
            {
                var logout = site.Get("UserLogin/Logout");
                Assert.Equal("/", logout.Headers.Location.OriginalString);
                Assert.Contains("parent.location.href = '/userlogin'", site.GetString("Home/Index"));
            }
        }

        [Fact]
        public void RoleSeesAndOpensOnlyItsOwnScreens()
        {
            string name = AddUser(new[] { FunctionId("Project", "Index") });
            using (var site = Site.SignedIn(name, "pw"))
            {
                string home = site.GetString("Home/Index");
                Assert.Contains("/Project/Index", home);
                Assert.DoesNotContain("/User/UserIndex", home);
                Assert.Null(site.Get("Project/Index").Headers.Location);
                Assert.EndsWith("/ErrorOp/NoAuthority", site.Get("Dictionary/Index").Headers.Location.OriginalString);
                Assert.Contains("没有权限", site.GetString("ErrorOp/NoAuthority"));
            }
        }
    }
}
