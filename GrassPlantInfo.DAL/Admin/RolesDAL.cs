/*
 * Reads and writes role rows in t_roles, and the links between roles and functions in
 * R_Roles_Function. Each method gets a DapperHelper from DBContext.GetDapper() inside a using
 * block, so the helper is disposed once its statements have run. Every read skips rows whose
 * isdelete is 1, and Delete only sets flags without removing rows, so a soft-deleted role drops
 * out of all the queries here. The paged read passes the request object itself as the Dapper
 * parameter source, so its property names must match the @ names in the SQL. BindFunction replaces
 * a role's whole set of functions with one batch of statements.
 */
using GrassPlantInfo.Contract.DTO.Response;
using GrassPlantInfo.DataAccess;
using GrassPlantInfo.Model.DTO.Admin.Query;
using System.Collections.Generic;

using System.Linq;
using System.Text;
using GrassPlantInfo.Contract.DTO.Admin;

namespace GrassPlantInfo.DAL.Admin
{
    public class RolesDAL
    {

        #region 查询
        /// <summary>
        /// Builds two statements that share the same optional RoleName filter: one returns the
        /// requested page and the other counts every matching row. As a result, total covers all
        /// matches while rows holds only one page. ROW_NUMBER numbers the rows newest UpdateTime
        /// first. With pageIndex 3 and pageSize 10, the range is (3-1)*10+1 = 21 to 3*10 = 30. A
        /// null or empty RoleName drops the filter. Otherwise the bound value is matched anywhere
        /// inside RoleName through LIKE.
        /// </summary>
        public PageListResponseBase<RolesDto> GetListByPage(RolesRequest query)
        {
            PageListResponseBase<RolesDto> response = new PageListResponseBase<RolesDto>();
            StringBuilder strSql = new StringBuilder();
            StringBuilder strSqlTot = new StringBuilder();
            // with(nolock) reads without taking shared locks, so the page and the count can
            // include uncommitted changes and may not agree with each other.
            strSql.AppendFormat(@"
                            select * from (
	                            select ROW_NUMBER() over(order by a.UpdateTime desc) rid, a.* from t_roles a with(nolock)
	                            where a.isdelete !=1   {0}
                            )t
                            where rid between (((@pageIndex-1)*@pageSize)+1) and (@pageIndex*@pageSize) ;"
                                                                , string.IsNullOrEmpty(query.RoleName) ? " " : " and  RoleName like '%'+@RoleName+'%'");
            strSqlTot.AppendFormat(@"select count(1) from t_roles a with(nolock) 
	                            where a.isdelete !=1   {0}  ;"
                                                                , string.IsNullOrEmpty(query.RoleName) ? " " : " and  RoleName like '%'+@RoleName+'%'");
            using (DapperHelper dapper = DBContext.GetDapper())
            {
                response.rows = dapper.Query<RolesDto>(strSql.ToString(), query).ToList();
                response.total = dapper.FirstOrDefault<int>(strSqlTot.ToString(), query);
            }
            return response;

        }
        /// <summary>
        /// Returns every non-deleted role with no paging or ordering. The query takes no
        /// parameters, so null is passed.
        /// </summary>
        public List<RolesDto> GetAll()
        {

            List<RolesDto> list =new List<RolesDto>();
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat(@"  select  a.* from t_roles a with(nolock)
	                            where a.isdelete !=1 ");
           
            using (DapperHelper dapper = DBContext.GetDapper())
            {
                list = dapper.Query<RolesDto>(strSql.ToString(), null).ToList();
            }
            return list;

        }
        /// <summary>
        /// Looks up one non-deleted role by id. The empty RolesDto created first is replaced by
        /// whatever FirstOrDefault returns.
        /// </summary>
        public RolesDto GetSingle(int RoleID)
        {
           
            StringBuilder strSql = new StringBuilder();
            RolesDto entry = new RolesDto();
            using (DapperHelper dapper = DBContext.GetDapper())
            {
                strSql.AppendFormat(@"  select  a.* from t_roles a with(nolock)
	                            where a.isdelete !=1 and  RoleID=@RoleID");
                entry = dapper.FirstOrDefault<RolesDto>(strSql.ToString(), new { @RoleID = RoleID });
            }
            return entry;

        }
        /// <summary>
        /// Finds the role through the user's row in R_User_Roles. Links to deleted roles are
        /// filtered out by the isdelete check. There is no ORDER BY, so a user linked to several
        /// live roles gets whichever matching row comes first.
        /// </summary>
        public RolesDto GetSingleByUserID(int UserID)
        {
            StringBuilder strSql = new StringBuilder();
            RolesDto entry = new RolesDto();
            using (DapperHelper dapper = DBContext.GetDapper())
            {
                strSql.AppendFormat(@"  select  a.* from t_roles a with(nolock)
                                    inner join R_User_Roles b with(nolock) on a.roleid = b. roleid 
	                            where a.isdelete !=1 and  b.UserID=@UserID");
                entry = dapper.FirstOrDefault<RolesDto>(strSql.ToString(), new { @UserID = UserID });
            }
            return entry;
            
        }
        /// <summary>
        /// Matches RoleName exactly among non-deleted roles. If several live roles share the name,
        /// the first row returned wins.
        /// </summary>
        public RolesDto GetSingle(string RoleName)
        {
            
            StringBuilder strSql = new StringBuilder();
            RolesDto entry = new RolesDto();
            using (DapperHelper dapper = DBContext.GetDapper())
            {
                strSql.AppendFormat(@"  select  a.* from t_roles a with(nolock)
	                            where a.isdelete !=1 and  RoleName=@RoleName");
                entry = dapper.FirstOrDefault<RolesDto>(strSql.ToString(), new { @RoleName = RoleName });
            }
            return entry;

        }
        #endregion

        #region 新增

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(RolesDto dto)
        {
            bool isOk;
            // Writes every column from dto, including CreateTime and IsDelete, so whatever dto
            // holds for a field is stored, defaults included. The row is picked by RoleID alone,
            // so a soft-deleted role can be updated and even restored through IsDelete.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update T_Roles set ");
            strSql.Append("RoleName=@RoleName,");
            strSql.Append("CreateTime=@CreateTime,");
            strSql.Append("UpdateTime=@UpdateTime,");
            strSql.Append("IsDelete=@IsDelete,");
            strSql.Append("bak=@bak,");
            strSql.Append("Operator=@Operator");
            strSql.Append(" where RoleID=@RoleID");

            using (DapperHelper dapper = DBContext.GetDapper())
            {
                isOk = dapper.Execute(strSql.ToString(), dto);
            }

            return isOk;
        }
        /// <summary>
        /// 软删除
        /// </summary>
        public bool Delete(RolesDto dto)
        {
            bool isOk;
            // Soft delete: only UpdateTime, IsDelete and Operator are written, and the row stays
            // in T_Roles. The caller must set IsDelete to 1 in dto, because reads hide only rows
            // whose flag is 1.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update T_Roles set ");
            strSql.Append("UpdateTime=@UpdateTime,");
            strSql.Append("IsDelete=@IsDelete,");
            strSql.Append("Operator=@Operator");
            strSql.Append(" where RoleID=@RoleID");

            using (DapperHelper dapper = DBContext.GetDapper())
            {
                isOk = dapper.Execute(strSql.ToString(), dto);
            }

            return isOk;
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(RolesDto dto)
        {
            bool isOk;
            // RoleID is not in the column list, so its value comes from the table itself.
            // CreateTime, UpdateTime, IsDelete, bak and Operator are all taken from dto, and no
            // new id is returned.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into T_Roles(");
            strSql.Append("RoleName,CreateTime,UpdateTime,IsDelete,bak,Operator)");
            strSql.Append(" values (");
            strSql.Append("@RoleName,@CreateTime,@UpdateTime,@IsDelete,@bak,@Operator)");

            using (DapperHelper dapper = DBContext.GetDapper())
            {
                isOk = dapper.Execute(strSql.ToString(), dto);
            }

            return isOk;
        }
        /// <summary>
        /// 绑定菜单
        /// </summary>
        public bool BindFunction(RolesDto dto)
        {
            bool isOk;
            // sqllist and paramslist are built in step, so entry i of one belongs with entry i of
            // the other. The delete comes first, so the inserts that follow leave the role with
            // exactly dto.FunctionList. An empty list clears all of the role's functions. A
            // FunctionID listed twice is inserted twice.
            List<string> sqllist = new List<string>();
            List<object> paramslist = new List<object>();
            sqllist.Add("delete from R_Roles_Function where RoleID= @RoleID");
            paramslist.Add(new { @RoleID = dto.RoleID });

            foreach (var function in dto.FunctionList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into R_Roles_Function(");
                strSql.Append("RoleID,FunctionID,CreateTime,UpdateTime,Operator)");
                strSql.Append(" values (");
                // getdate() stamps both times on the database server rather than taking them from
                // dto.
                strSql.Append("@RoleID,@FunctionID,getdate(),getdate(),@Operator)");
                sqllist.Add(strSql.ToString());
                paramslist.Add(new { @RoleID = dto.RoleID, @FunctionID = function.FunctionID, @Operator= dto.Operator });
            }
            using (DapperHelper dapper = DBContext.GetDapper())
            {
                isOk = dapper.ExecuteSqlList(sqllist, paramslist);
            }

            return isOk;
        }

        #endregion
    }
}
