/*
 * Reads and writes user accounts and their role links in the T_UserInfo, R_User_Roles and T_Roles
 * tables. Each method gets its own DapperHelper from DBContext.GetDapper() inside a using block,
 * and no state is kept between calls. Reads skip soft-deleted rows with IsDelete != 1, and they
 * join the role tables when a role name is needed. The paged list runs a row query and a count
 * query built from the same filter text. Writes that touch both tables either pass a list of
 * statements plus a parallel list of parameter objects to ExecuteSqlList, or open an explicit
 * transaction on the helper and commit only when both inserts succeed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using GrassPlantInfo.DataAccess;
using GrassPlantInfo.Contract.DTO.Admin;
using GrassPlantInfo.Contract.DTO.Admin.Query;
using GrassPlantInfo.Entity;
using GrassPlantInfo.Contract.DTO.Response;

namespace GrassPlantInfo.DAL.Admin
{
    public class UserDAL
    {
        /// <summary>
        /// 获得单个用户
        /// </summary>
        /// <param name="LoginName"></param>
        /// <param name="Pwd"></param>
        /// <returns></returns>
        public T_UserInfo GetSingle(string LoginName,string Pwd)
        {
            StringBuilder sql = new StringBuilder();
            T_UserInfo result = new T_UserInfo();
            using (DapperHelper db = DBContext.GetDapper())
            {
                // Matches on login name and password together, and only where Status is 1, so an
                // account with any other status is not returned even with correct credentials. TOP
                // 1 keeps a single row if several match.
                sql.AppendFormat(@" SELECT TOP 1 [UserID]
                              ,[UserName]
                              ,[LoginName]
                              ,[Password]
                              ,[Status]
                          FROM  [T_UserInfo] with (nolock) where [LoginName]= @LoginName and Password = @Password and status=1");
                // The values go in as parameters bound by name to @LoginName and @Password rather
                // than being written into the SQL text.
                result = db.FirstOrDefault<T_UserInfo>(sql.ToString(), new
                {
                    LoginName = LoginName,
                    Password = Pwd
                });

            }
            return result;
        }
        /// <summary>
        /// 查询用户权限列表
        /// </summary>
        /// <returns></returns>
        public PageListResponseBase<UserInfoDto> GetListByPage(UserRequest query) 
        {
            StringBuilder sql = new StringBuilder();
            StringBuilder sqlForCount = new StringBuilder();
            PageListResponseBase<UserInfoDto> result = new PageListResponseBase<UserInfoDto>();
            // Each format slot gets either a LIKE filter or a blank, depending on whether
            // LoginName or UserName is non-empty. The LIKE puts % on both sides, so a search for
            // "adm" matches any login containing it. ROW_NUMBER numbers the joined rows with the
            // newest UpdateTime first, and the outer WHERE keeps one page: with pageIndex 3 and
            // pageSize 10, rid runs from ((3-1)*10)+1 = 21 to 3*10 = 30. Because the join goes
            // through R_User_Roles, a user linked to two roles takes two numbered rows.
            sql.AppendFormat(@"select * from (
	                                select ROW_NUMBER() over(order by a.UpdateTime desc) rid,c.RoleName,c.RoleID, a.* from T_UserInfo a with(nolock)
		                                inner join R_User_Roles b with(nolock) on a.UserID = b.UserID
		                                inner join T_Roles c with(nolock) on b.RoleID =c.RoleID
		                                where a.IsDelete != 1  and b.IsDelete !=1 and c.IsDelete!=1 {0}  {1}) t
	                                where rid between (((@pageIndex-1)*@pageSize)+1) and (@pageIndex*@pageSize) ;",
                                    !string.IsNullOrEmpty(query.LoginName)?" and a.LoginName like '%'+@LoginName+'%'":" ",
                                    !string.IsNullOrEmpty(query.UserName)?" and a.UserName like '%'+@UserName+'%'":" ");

            // Uses the same joins, delete checks and optional filters as the page query, so total
            // counts exactly the rows the pages are cut from, including one row per user-role
            // link.
            sqlForCount.AppendFormat(@"  select count(1) from T_UserInfo a with(nolock)
		                                inner join R_User_Roles b with(nolock) on a.UserID = b.UserID
		                                inner join T_Roles c with(nolock) on b.RoleID =c.RoleID
		                                where a.IsDelete != 1  and b.IsDelete !=1 and c.IsDelete!=1 {0}  {1} ;",
                                    !string.IsNullOrEmpty(query.LoginName)?" and a.LoginName like '%'+@LoginName+'%'":" ",
                                    !string.IsNullOrEmpty(query.UserName)?" and a.UserName like '%'+@UserName+'%'":" ");
            using (DapperHelper db = DBContext.GetDapper())
            {
                // The whole query object is the parameter source, so its LoginName, UserName,
                // pageIndex and pageSize values fill the matching @ names in both statements.
                result.rows = db.Query<UserInfoDto>(sql.ToString(), query).ToList();
                result.total = db.FirstOrDefault<int>(sqlForCount.ToString(), query);
            }
            return result;
        }
        /// <summary>
        /// 获得单个用户
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        public UserInfoDto GetSingle(int UserID)
        {
            StringBuilder sql = new StringBuilder();
            UserInfoDto result = new UserInfoDto();
            using (DapperHelper db = DBContext.GetDapper())
            {
                // A user is found only with a live role link: one with no undeleted R_User_Roles
                // row, or whose role is deleted, is not returned. If the user has several roles,
                // TOP 1 without ORDER BY returns one of them, and which one is not fixed.
                sql.AppendFormat(@" SELECT TOP 1 c.RoleName,c.RoleID, a.* from T_UserInfo a with(nolock)
		                                inner join R_User_Roles b with(nolock) on a.UserID = b.UserID
		                                inner join T_Roles c with(nolock) on b.RoleID =c.RoleID 
                                        where a.UserID=@UserID
                                                and a.IsDelete != 1  
                                                and b.IsDelete !=1 
                                                and c.IsDelete!=1 ");
                result = db.FirstOrDefault<UserInfoDto>(sql.ToString(), new
                {
                    UserID = UserID,
                });
            }
            return result;
        }
        /// <summary>
        /// 获得单个用户
        /// </summary>
        /// <param name="Name"></param>
        /// <returns></returns>
        public UserInfoDto GetSingle(string Name )
        {
            StringBuilder sql = new StringBuilder();
            UserInfoDto result = new UserInfoDto();
            using (DapperHelper db = DBContext.GetDapper())
            {
                // Looks up by login name only, with no role join and no Status check, so it also
                // finds users that have no role or a Status other than 1. Only IsDelete = 1
                // excludes a row.
                sql.AppendFormat(@" SELECT TOP 1  a.* from T_UserInfo a with(nolock)
                                        where LoginName=@LoginName 
                                                and a.IsDelete != 1  
                                                ");
                result = db.FirstOrDefault<UserInfoDto>(sql.ToString(), new
                {
                    LoginName = Name,
                });
            }
            return result;
        }

        /// <summary>
        /// 修改用户
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool Update(UserInfoDto dto)
        {
            bool result;
            List<string> sqlList = new List<string>();
            List<Object> dtoList=new List<object>();
            // Overwrites every column from the dto, including Password and CreateTime, so the
            // caller must pass a fully populated dto. Rows already marked IsDelete = 1 are not
            // changed by this statement.
            string sql = @"UPDATE [dbo].[T_UserInfo]
                               SET [UserName]= @UserName
                                  ,[LoginName]= @LoginName
                                  ,[Password]= @Password
                                  ,[LoginTime]= @LoginTime
                                  ,[Status]= @Status
                                  ,[CreateTime]= @CreateTime
                                  ,[UpdateTime]= @UpdateTime
                                  ,[IsDelete]= @IsDelete
                                  ,[bak]= @bak
                                  ,[Operator]= @Operator
                        WHERE UserID=@UserID and IsDelete!=1";
            // Statements and parameter objects are added in pairs, so each statement sits at the
            // same list index as the object that supplies its parameters.
            dtoList.Add(dto);
            sqlList.Add(sql);
            dtoList.Add(new
            {
                UserID = dto.UserID,
            });
            // Role links are replaced rather than edited: every existing row for the UserID is
            // deleted, and then one row is inserted with dto.RoleID.
            sqlList.Add(@"delete R_User_Roles   where UserID=@UserID");
            StringBuilder userRoleSql = new StringBuilder();
            userRoleSql.Append(@"insert into R_User_Roles(");
            userRoleSql.Append("UserID,RoleID,CreateTime,UpdateTime,IsDelete,bak,Operator)");
            userRoleSql.Append(" values (");
            // CreateTime and UpdateTime come from the server clock through getdate(), IsDelete
            // starts at 0 and bak at null, so only UserID, RoleID and Operator are parameters.
            userRoleSql.Append(@"@UserID,@RoleID,getdate(),getdate(),0,null,@Operator)");
            dtoList.Add(new
            {
                UserID = dto.UserID,
                RoleID = dto.RoleID,
                Operator = dto.Operator
            });
            sqlList.Add(userRoleSql.ToString());
            using (DapperHelper db = DBContext.GetDapper())
            {
                result = db.ExecuteSqlList(sqlList, dtoList);
            }

            return result;
        }
        /// <summary>
        /// 删除用户
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool Delete(UserInfoDto dto)
        {
            bool result;
            List<string> sqlList = new List<string>();
            List<Object> dtoList = new List<object>();
            // A soft delete: the row stays in T_UserInfo and only UpdateTime, IsDelete and
            // Operator change. All three come from the dto, so the caller sets the IsDelete value.
            // Rows in R_User_Roles are not touched.
            string sql = @"UPDATE [dbo].[T_UserInfo]
                               SET
                                  [UpdateTime]= @UpdateTime
                                  ,[IsDelete]= @IsDelete
                                  ,[Operator]= @Operator
                        WHERE UserID=@UserID";
            dtoList.Add(dto);
            sqlList.Add(sql);
            using (DapperHelper db = DBContext.GetDapper())
            {
                result = db.ExecuteSqlList(sqlList, dtoList);
            }
            return result;
        }
        /// <summary>
        /// 添加用户
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool Add(UserInfoDto dto)
        {
            bool result = true;
            StringBuilder sql = new StringBuilder();
            sql.Append(@"insert into T_UserInfo(");
            sql.Append("UserName,LoginName,Password,LoginTime,Status,CreateTime,UpdateTime,IsDelete,bak,Operator)");
            sql.Append(" values (");
            // Appending SELECT @@identity returns the new identity value in the same batch, and
            // ExecuteScalar reads it back as the new UserID.
            sql.Append("@UserName,@LoginName,@Password,@LoginTime,@Status,@CreateTime,@UpdateTime,@IsDelete,@bak,@Operator);SELECT @@identity");
            
            StringBuilder userRoleSql = new StringBuilder();
            userRoleSql.Append(@"insert into R_User_Roles(");
            userRoleSql.Append("UserID,RoleID,CreateTime,UpdateTime,IsDelete,bak,Operator)");
            userRoleSql.Append(" values (");
            userRoleSql.Append(@"@UserID,@RoleID,getdate(),getdate(),0,null,@Operator)");

            // The user insert and the role-link insert share one transaction on the helper, so the
            // two rows are committed or rolled back together.
            using (DapperHelper db = DBContext.GetDapper())
            {
                //dapper事务
                db.BeginTran();
                var id = db.ExecuteScalar(sql.ToString(), dto);
                if (id > 0)
                {
                    // The generated key is written back into the caller's dto, so after the call
                    // dto.UserID holds it. The role insert then binds @UserID, @RoleID and
                    // @Operator from that same object.
                    dto.UserID = id;
                    result = db.Execute(userRoleSql.ToString(), dto);
                }
                // Commits only when the user insert produced a positive id and the role insert
                // reported success; any other outcome rolls both inserts back.
                if (id > 0 && result != false)
                {
                    db.CommitTran();
                }
                else
                {
                    db.RollBackTran();
                }
            }

            return result;
        }

        /// <summary>
        /// 保存控件权限
        /// </summary>
        /// <param name="UserId"></param>
        /// <param name="controlIdStr"></param>
        /// <returns></returns>
        public bool SaveControlId(int UserId,string controlIdStr)
        {
            StringBuilder sql = new StringBuilder();
            // Stores controlIdStr as given in the ControlId column of one user; the string is not
            // split or checked here.
            sql.Append("update T_UserInfo set ControlId=@ControlId where UserID=@UserID");
            using (DapperHelper db = DBContext.GetDapper())
            {
              // Returns the helper's result from inside the using block, and the helper is still
              // disposed on the way out.
              return db.Execute(sql.ToString(), new
              {
                  ControlId = controlIdStr,
                  UserID = UserId
              });
            }
        }
    }
}
