/*
 * Drives sign-in, the captcha, sign-out and the home frame over HTTP against the running site
 * through Site sessions. AddUser writes a user straight into the database, with the password
 * encrypted the same way the login check expects, and can also attach a role that has no
 * functions. The refusal test posts a wrong password, a user with no role and a user whose role
 * has no functions, and matches each answer's Msg text.
 */
using System;
using GrassPlantInfo.CommonTools;
using GrassPlantInfo.DataAccess;
using GrassPlantInfo.Utility;
using Xunit;

namespace GrassPlantInfo.Tests
{
    /// <summary>
    /// Issue 6: sign-in, captcha, sign-out and the home frame, on the started site (the permission filter: UserTests).
    /// </summary>
    public class SignInTests
    {
        /// <summary>Adds a user whose password is "pw"; with a role that has no functions when withRole.</summary>
        private static string AddUser(bool withRole)
        {
            // The same unique name serves as UserName and LoginName.
            string name = Site.Unique("u");
            // The stored password is "pw" encrypted with the configured AES key and IV, so posting
            // the plain "pw" at login matches it.
            string password = new Encryption(ConfigInfo.AESEncryptKey, ConfigInfo.AESEncryptIV).AESEncrypt("pw");
            using (var db = DBContext.GetDapper())
            {
                // Status 1 and IsDelete 0 make an active user, so the sign-in fails only on role
                // or functions.
                int userId = db.ExecuteScalar("insert into T_UserInfo(UserName,LoginName,Password,Status,IsDelete) values(@Name,@Name,@Password,1,0); select @@IDENTITY", new { Name = name, Password = password });
                if (withRole)
                {
                    // The role gets no function bindings at all, which produces the third refusal.
                    int roleId = db.ExecuteScalar("insert into T_Roles(RoleName,IsDelete) values(@Name,0); select @@IDENTITY", new { Name = name });
                    db.Execute("insert into R_User_Roles(UserID,RoleID,IsDelete) values(@userId,@roleId,0)", new { userId, roleId });
                }
            }
            return name;
        }

        [Fact]
        public void AdministratorSignsInAndSeesTheMenu()
        {
            using (var site = Site.SignedIn())
            {
                // The home frame's menu must link to user management, the grass screens and
                // sign-out.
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
                // The seeded admin with a wrong password, then the two users from AddUser, each
                // give a different Msg.
                Assert.Equal("用户密码错误", (string)site.PostJson("UserLogin/Login", "LoginName", "admin", "Password", "wrong")["Msg"]);
                Assert.Equal("未给用户分配角色", (string)site.PostJson("UserLogin/Login", "LoginName", AddUser(false), "Password", "pw")["Msg"]);
                Assert.Equal("未给用户分配权限", (string)site.PostJson("UserLogin/Login", "LoginName", AddUser(true), "Password", "pw")["Msg"]);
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
                // A JPEG starts with the bytes 0xFF 0xD8; the length check rules out an empty or
                // stub body.
                Assert.True(bytes.Length > 100 && bytes[0] == 0xFF && bytes[1] == 0xD8);
                // Code -1 is the answer for a code that does not match.
                Assert.Equal(-1, (int)site.PostJson("UserLogin/VerifyCode", "code", "0")["Code"]);
            }
        }

        [Fact]
        public void SignOutAndNoSessionGoBackToTheLoginPage()
        {
            using (var site = Site.SignedIn())
            {
                var logout = site.Get("UserLogin/Logout");
                // Site turns off automatic redirects, so the redirect to the root after sign-out
                // can be read from Location.
                Assert.Equal("/", logout.Headers.Location.OriginalString);
                // Once the session is gone, Home/Index answers with script that sends the parent
                // frame to the login page, not with the menu.
                Assert.Contains("parent.location.href = '/userlogin'", site.GetString("Home/Index"));
            }
        }
    }
}
