/*
 * Data access for T_Function, whose rows are keyed by FunctionID, linked upward by ParentID,
 * sorted by OrderBy and carry a MemCode string. Rows are joined to roles through R_Roles_Function.
 * Every read filters out IsDelete = 1, and most reads use with(nolock), so they can see
 * uncommitted changes. Both Del overloads only set IsDelete and stamp UpdateTime with the server
 * clock, so deleted rows remain. Each method opens and disposes its own DapperHelper.
 */
using GrassPlantInfo.Contract.DTO.Admin;
using GrassPlantInfo.DataAccess;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace GrassPlantInfo.DAL.Admin
{
    public class FunctionDAL
    {
        /// <summary>
        /// Returns the live functions linked to one role through R_Roles_Function. The role itself
        /// must also be live, so a deleted role yields an empty list even if links remain.
        /// </summary>
        public List<FunctionDto> GetAllFunctionByRoleID(int RoleId)
        {
            List<FunctionDto> model = new List<FunctionDto>();
            StringBuilder builder = new StringBuilder();
            builder.AppendFormat(@" select  * from T_Function a with(nolock) 
	                        inner join R_Roles_Function b with(nolock) on a.FunctionID = b.FunctionID
	                        inner join T_Roles c with(nolock)  on b.RoleID = c.RoleID
	                        where a.IsDelete!=1 and c.IsDelete !=1 and c.RoleID=@RoleID");
            using (DapperHelper dapper = DBContext.GetDapper())
            {
                // select * over the three-table join returns columns from every table, and Dapper
                // maps the ones whose names match FunctionDto properties.
                model = dapper.Query<FunctionDto>(builder.ToString(), new { RoleID = RoleId }).ToList();
            }
            return model;
        }

        /// <summary>
        /// All live functions, unordered, with no role filter.
        /// </summary>
        public List<FunctionDto> GetAllFunction()
        {
            List<FunctionDto> model = new List<FunctionDto>();
            StringBuilder builder = new StringBuilder();
            builder.AppendFormat(@"   select  * from T_Function a with(nolock)  
	                            where a.isdelete !=1 ");
            using (DapperHelper dapper = DBContext.GetDapper())
            {
                model = dapper.Query<FunctionDto>(builder.ToString(), null).ToList();
            }
            return model;
        }
        /// <summary>
        /// Looks up one live function by id. The initial new FunctionDto is replaced by whatever
        /// FirstOrDefault returns.
        /// </summary>
        public FunctionDto GetSingle(int FunctionID)
        {
            FunctionDto model = new FunctionDto();
            StringBuilder builder = new StringBuilder();
            builder.AppendFormat(@"   select  * from T_Function a with(nolock)  
	                            where a.isdelete !=1 and FunctionID =@FunctionID ");
            using (DapperHelper dapper = DBContext.GetDapper())
            {
                model = dapper.FirstOrDefault<FunctionDto>(builder.ToString(), new
                {
                    FunctionID = FunctionID
                });
            }
            return model;
        }
        /// <summary>
        /// Finds the live function registered for a controller/action pair. The DTO property and
        /// column are named ControllersName, so the argument is bound under that name.
        /// </summary>
        public FunctionDto GetSingle(string ControllerName, string ActionName)
        {
            FunctionDto model = new FunctionDto();
            StringBuilder builder = new StringBuilder();
            builder.AppendFormat(@"   select  * from T_Function a with(nolock)  
	                            where a.isdelete !=1 and ControllersName =@ControllersName and ActionName =@ActionName ");
            using (DapperHelper dapper = DBContext.GetDapper())
            {
                model = dapper.FirstOrDefault<FunctionDto>(builder.ToString(), new
                {
                    ControllersName = ControllerName,
                    ActionName = ActionName
                });
            }
            return model;
        }
        /// <summary>
        /// Counts live functions whose ParentID is the given id. A result of 0 means the function
        /// has no live children.
        /// </summary>
        public int GetChildCount(int ParentID)
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendFormat(@"   select  count(1) from T_Function a with(nolock)  
	                            where a.isdelete !=1 and ParentID =@ParentID ");
            using (DapperHelper dapper = DBContext.GetDapper())
            {
                return dapper.FirstOrDefault<int>(builder.ToString(), new
                {
                    ParentID = ParentID
                });
            }

        }
        /// <summary>
        /// Rewrites name, routing, order, operator and validity for one FunctionID. ParentID,
        /// MemCode and FunctionLevel are left unchanged. This update does not check IsDelete.
        /// </summary>
        public bool Update(FunctionDto dto)
        {
            StringBuilder builder = new StringBuilder();
            // Nulls are replaced with empty strings and 0 before binding, so these columns receive
            // values rather than NULL. This also changes the caller's DTO in place.
            dto.ControllersName = dto.ControllersName ?? string.Empty;
            dto.ActionName = dto.ActionName ?? string.Empty;
            dto.OrderBy = dto.OrderBy ?? 0;
            builder.Append("update T_Function set ");
            #region 参数
            builder.Append("FunctionName=@FunctionName,");
            builder.Append("ControllersName=@ControllersName,");
            builder.Append("ActionName=@ActionName,");
            builder.Append("OrderBy=@OrderBy,");
            // UpdateTime comes from the database clock, not from the DTO.
            builder.Append("UpdateTime=getdate(),");
            builder.Append("Operator=@Operator,");
            builder.Append("IsValid=@IsValid");
            #endregion
            builder.Append(" where FunctionID=@FunctionID");

            bool bl = false;
            using (DapperHelper dapper = DBContext.GetDapper())
            {
                bl = dapper.Execute(builder.ToString(), dto);
            }
            return bl;
        }
        /// <summary>
        /// Inserts a function with all twelve columns bound from the DTO, including MemCode,
        /// ParentID and FunctionLevel. None of them are computed here, so the caller must supply
        /// consistent values.
        /// </summary>
        public bool Add(FunctionDto dto)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into T_Function(");
            #region 参数
            builder.Append("FunctionName,ControllersName,ActionName,ParentID,OrderBy,CreateTime,UpdateTime,Operator,IsDelete,MemCode,IsValid,FunctionLevel)");
            builder.Append(" values (");
            builder.Append("@FunctionName,@ControllersName,@ActionName,@ParentID,@OrderBy,@CreateTime,@UpdateTime,@Operator,@IsDelete,@MemCode,@IsValid,@FunctionLevel)");
            #endregion
            bool bl = false;
            using (DapperHelper dapper = DBContext.GetDapper())
            {
                bl = dapper.Execute(builder.ToString(), dto);
            }
            return bl;

        }
        /// <summary>
        /// Soft-deletes by prefix, using the IsDelete value from the DTO.
        /// </summary>
        public bool Del(FunctionDto dto)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update T_Function set ");
            #region 参数
            builder.Append("IsDelete=@IsDelete ,");
            builder.Append("UpdateTime=getdate()");
            #endregion
            // The like pattern matches the given MemCode and every MemCode that starts with it.
            // For example, "001" also matches "001002", so one call flags the row and all rows
            // sharing that prefix.
            builder.Append(" where  MemCode like @MemCode + '%'");
            bool bl = false;
            using (DapperHelper dapper = DBContext.GetDapper())
            {
                bl = dapper.Execute(builder.ToString(), dto);
            }
            return bl;

        }
        /// <summary>
        /// Marks the single function with this id as deleted by setting IsDelete to 1.
        /// </summary>
        public bool Del(int Id)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update T_Function set ");
            #region 参数
            builder.Append("IsDelete = 1 ,");
            builder.Append("UpdateTime=getdate()");
            #endregion
            builder.AppendFormat(" where  FunctionID = '{0}' ", Id);
            bool bl = false;
            using (DapperHelper dapper = DBContext.GetDapper())
            {
                bl = dapper.Execute(builder.ToString(), Id);
            }
            return bl;
        }

        /// <summary>
        /// Exact-name lookup returning only FunctionId and FunctionName of live rows. A null DTO
        /// returns null instead of a list, so callers must check for both null and an empty list.
        /// </summary>
        public  List<FunctionDto> GetFunctionByName(FunctionDto dto)
        {
            if(null == dto)
            {
                return null;
            }

            StringBuilder builder = new StringBuilder();
            List<FunctionDto> model = new List<FunctionDto>();
            builder.AppendFormat(@"select  FunctionId,FunctionName
                                from [dbo].[T_Function] a with(nolock) 
                                where a.FunctionName = @FunctionName and a.IsDelete!=1");

            using (DapperHelper dapper = DBContext.GetDapper())
            {
                model = dapper.Query<FunctionDto>(builder.ToString(), new
                {
                    FunctionName = dto.FunctionName
                }).ToList();
            }
            return model;
        }
        /// <summary>
        /// All live functions sorted by MemCode as a string, so rows with the same prefix come out
        /// next to each other.
        /// </summary>
        public List<FunctionDto> GetList()
        {
            StringBuilder builder = new StringBuilder();
            // The left join replaces Operator with the user's name from T_UserInfo. The value is
            // null when no user matches the stored id.
            builder.Append(@" select * from
                                                 ( select   FunctionID  
                                                      ,[MemCode]
                                                      ,[FunctionName]
                                                      ,ControllersName
                                                      ,ParentID 
                                                      ,ActionName
                                                      ,b.UserName Operator
                                                      ,FunctionLevel  
                                                      ,a.OrderBy
                                                      ,a.IsValid
                                                    from [dbo].[T_Function] a 
                                                    left join [dbo].[T_UserInfo] b on a.Operator =b.UserID
                                                    where  a.IsDelete <>1  
	                                              ) t order by MemCode ");
            using (DapperHelper dapper = DBContext.GetDapper())
            {
                // The catch only rethrows, so exceptions reach the caller unchanged.
                try
                {
                    return dapper.Query<FunctionDto>(builder.ToString(), null).ToList();
                }
                catch (Exception)
                {
                    throw;

                }
            }
        }
        /// <summary>
        /// Top-level live functions, meaning rows with ParentID 0, returning only their id and
        /// name.
        /// </summary>
        public List<FunctionDto> GetAllParent()
        {
            List<FunctionDto> model = new List<FunctionDto>();
            StringBuilder builder = new StringBuilder();
            builder.AppendFormat(@"   SELECT  [FunctionID]
                                  ,[FunctionName]
                              FROM [dbo].[T_Function]
                              where ParentID =0 and IsDelete <> 1 ");
            using (DapperHelper dapper = DBContext.GetDapper())
            {
                model = dapper.Query<FunctionDto>(builder.ToString(), null).ToList();
            }
            return model;
        }
    }
}
