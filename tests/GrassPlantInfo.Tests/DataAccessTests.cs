/*
 * Runs SQL through the Dapper helper from DBContext.GetDapper and checks its calls. It covers
 * identity read-back, single and first-row queries, and Execute's true or false result. It also
 * checks paged LIKE filtering, two result sets from one batch, and rollback of statement lists and
 * of explicit transactions. Rows go into T_Roles under names from Site.Unique, and each helper is
 * disposed through using.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GrassPlantInfo.DataAccess;
using Xunit;

namespace GrassPlantInfo.Tests
{
    /// <summary>
    /// Issue 4: DapperHelper through DBContext (GrassDBconnstr in App.config) against the SQL Server stand-in.
    /// </summary>
    public class DataAccessTests
    {
        private static int AddRole(string name)
        {
            using (var db = DBContext.GetDapper())
            {
                return db.ExecuteScalar("insert into T_Roles(RoleName,IsDelete) values(@name,0); select @@IDENTITY", new { name });
            }
        }

        [Fact]
        public void InsertReadsBackItsIdentityAndQueryFindsIt()
        {
            string name = Site.Unique("r");
            int id = AddRole(name);
            Assert.True(id > 1);
            using (var db = DBContext.GetDapper())
            {
                Assert.Equal(name, db.Query<string>("select RoleName from T_Roles with(nolock) where RoleID=@id", new { id }).Single());
                Assert.Equal(name, db.FirstOrDefault<string>("select top 1 RoleName from [GrassPlantInfo].[dbo].[T_Roles] where RoleID=@id", new { id }));
                // FirstOrDefault gives null when the query returns no row.
                Assert.Null(db.FirstOrDefault<string>("select RoleName from T_Roles where RoleID=-1"));
            }
        }

        [Fact]
        public void ExecuteIsFalseWhenNoRowMatchesOrTheSqlFails()
        {
            using (var db = DBContext.GetDapper())
            {
                // Execute answers false both when the update touches no row and when the table
                // does not exist, while Query lets the error throw.
                Assert.False(db.Execute("update T_Roles set bak=@bak where RoleID=@id", new { bak = "x", id = -1 }));
                Assert.False(db.Execute("update T_NoSuchTable set bak=1", null));
                Assert.ThrowsAny<Exception>(() => db.Query<string>("select bak from T_NoSuchTable"));
                // AddRole runs first, inside the argument object, so the update has a fresh row to
                // match and Execute answers true.
                Assert.True(db.Execute("update T_Roles set bak=@bak where RoleID=@id", new { bak = "x", id = AddRole(Site.Unique("r")) }));
            }
        }

        [Fact]
        public void PagedListFiltersWithLike()
        {
            string prefix = Site.Unique("r");
            for (int i = 0; i < 3; i++) { AddRole(prefix + i); }
            // Numbers the matching rows by RoleID and keeps Rid from (pageIndex-1)*pageSize+1 to
            // pageIndex*pageSize. With pageIndex 2 and pageSize 2 that is Rid 3 to 4, and of the
            // three rows added only the third, suffix 2, falls in that range.
            const string sql = @"select * from (select ROW_NUMBER() over(order by RoleID) as Rid, RoleID, RoleName from T_Roles
                                 where RoleName like '%'+@Name+'%') t where Rid between (((@pageIndex-1)*@pageSize)+1) and (@pageIndex*@pageSize)";
            using (var db = DBContext.GetDapper())
            {
                var page2 = db.Query<RoleRow>(sql, new { Name = prefix, pageIndex = 2, pageSize = 2 }).ToList();
                Assert.Equal(new[] { prefix + "2" }, page2.Select(r => r.RoleName));
                Assert.Equal(3, page2[0].Rid);
            }
        }

        [Fact]
        public void TwoResultSetsComeBackFromOneBatch()
        {
            string name = Site.Unique("r");
            int id = AddRole(name);
            using (var db = DBContext.GetDapper())
            {
                // The two type arguments map the two SELECTs in order: Item1 holds the role rows
                // and Item2 the count.
                var both = db.Query<RoleRow, int>("select RoleID, RoleName from T_Roles where RoleID=@id; select count(1) from T_Roles where RoleName=@name", new { id, name });
                Assert.Equal(name, both.Item1.Single().RoleName);
                Assert.Equal(1, both.Item2.Single());
            }
        }

        [Fact]
        public void SqlListRollsBackWhenALaterStatementFails()
        {
            string name = Site.Unique("r");
            using (var db = DBContext.GetDapper())
            {
                // Statements and their parameter objects are parallel lists; the second statement
                // fails, so the first insert is rolled back and the count stays 0.
                bool ok = db.ExecuteSqlList(
                    new List<string> { "insert into T_Roles(RoleName,IsDelete) values(@name,0)", "insert into T_NoSuchTable(x) values(1)" },
                    new List<object> { new { name }, null });
                Assert.False(ok);
                Assert.Equal(0, db.ExecuteScalar("select count(1) from T_Roles where RoleName=@name", new { name }));
                // The same name then inserts normally, which shows the rollback left no row
                // behind.
                Assert.True(db.ExecuteSqlList(new List<string> { "insert into T_Roles(RoleName,IsDelete) values(@name,0)" }, new List<object> { new { name } }));
                Assert.Equal(1, db.ExecuteScalar("select count(1) from T_Roles where RoleName=@name", new { name }));
            }
        }

        [Fact]
        public void ExecuteAfterBeginTranIsUndoneByRollBack()
        {
            string name = Site.Unique("r");
            using (var db = DBContext.GetDapper())
            {
                // The insert runs inside the open transaction; RollBackTran undoes it before the
                // count is read on the same helper.
                db.BeginTran();
                Assert.True(db.Execute("insert into T_Roles(RoleName,IsDelete) values(@name,0)", new { name }));
                db.RollBackTran();
                Assert.Equal(0, db.ExecuteScalar("select count(1) from T_Roles where RoleName=@name", new { name }));
            }
        }

        public class RoleRow
        {
            /// <summary>
            /// Declared long because ROW_NUMBER returns bigint.
            /// </summary>
            public long Rid { get; set; }
            public int RoleID { get; set; }
            public string RoleName { get; set; }
        }
    }
}
