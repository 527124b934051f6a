/*
 * Reads and writes control-area rows, which form a tree in T_ControlArea keyed by ControlAreaID
 * with ParentID links, and also looks up a user's ControlId. Every method opens its own connection
 * from DBContext.GetDapper inside a using block, runs one SQL statement and disposes the
 * connection before returning, so the methods share no state and can be called in any order. Every
 * read skips rows whose IsDelete is 1. Deletion is logical: both Del overloads rewrite IsDelete
 * and UpdateTime and never remove the row.
 */
using GrassPlantInfo.Contract.DTO.Admin;
using GrassPlantInfo.DataAccess;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace GrassPlantInfo.DAL.Admin
{
    /// <summary>
    /// Stateless data access for control areas; each call is self-contained.
    /// </summary>
    public class ControlAreaDAL
    {
        /// <summary>
        /// 得到所有的控件根据用户ID
        /// </summary>
        /// <param name="UserId"></param>
        /// <returns></returns>
        public UserInfoDto GetAllControlAreaByUserID(int UserId)
        {
            // This placeholder is always overwritten by the FirstOrDefault result below, so it is
            // never what the method returns.
            var result = new UserInfoDto();
            var sbSQL = new StringBuilder();

            // with(nolock) reads without taking shared locks, so rows changed by uncommitted
            // transactions can be seen; IsDelete <> 1 also drops rows whose IsDelete is NULL,
            // because NULL <> 1 is not true in SQL.
            sbSQL.AppendFormat(
                @"   select  ControlId from T_UserInfo   with(nolock) 
                                    where IsDelete <> 1  and UserID=@UserID");
            using (var dapper = DBContext.GetDapper())
            {
                // Only ControlId is selected, so it is the only column the returned UserInfoDto
                // can be filled from.
                result = dapper.FirstOrDefault<UserInfoDto>(sbSQL.ToString(),
                    new
                    {
                        UserID = UserId
                    });
            }
            return result;
        }
        /// <summary>
        /// 得到所有的控件
        /// </summary>
        /// <returns></returns>
        public List<ControlAreaDto> GetAllControlArea()
        {
            List<ControlAreaDto> result = new List<ControlAreaDto>();
            StringBuilder sbSQL = new StringBuilder();

            // Unlike the other methods, this reads from the ControlArea table and selects Id, Name
            // and ParentId.
            sbSQL.Append(string.Format(
                @"select Id
                                ,Name
                                ,ParentId 
                                from ControlArea with(nolock)  
	                            where  isdelete <> 1 "));
            using (var dapper = DBContext.GetDapper())
            {
                try
                {
                    // No parameters are needed because the statement has no placeholders.
                    result = dapper.Query<ControlAreaDto>(sbSQL.ToString(), null).ToList();
                }
                catch (Exception)
                {
                    // A bare throw rethrows the exception to the caller with its original stack
                    // trace.
                    throw;
                }
            }
            return result;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public ControlAreaDto GetSingle(string ControlAreaID)
        {
            var result = new ControlAreaDto();
            StringBuilder sbSQL = new StringBuilder();

            // select * lets every column of the matched row map onto ControlAreaDto by name.
            sbSQL.AppendFormat(
                @"   select  * from T_ControlArea a with(nolock)  
	                            where a.isdelete !=1 and ControlAreaID =@ControlAreaID ");
            using (var dapper = DBContext.GetDapper())
            {
                result = dapper.FirstOrDefault<ControlAreaDto>(sbSQL.ToString(),
                    new
                    {
                        ControlAreaID = ControlAreaID
                    });
            }
            return result;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public ControlAreaDto GetSingle(string ControllerName, string ActionName)
        {
            var result = new ControlAreaDto();
            StringBuilder sbSQL = new StringBuilder();

            // The controller name is matched against the Name column, and both conditions must
            // hold.
            sbSQL.AppendFormat(
                @"   select  * from T_ControlArea a with(nolock)  
	                            where a.isdelete !=1 and Name =@Name and ActionName =@ActionName ");
            using (var dapper = DBContext.GetDapper())
            {
                result = dapper.FirstOrDefault<ControlAreaDto>(sbSQL.ToString(),
                    new
                    {
                        Name = ControllerName,
                        ActionName = ActionName
                    });
            }
            return result;
        }

        /// <summary>
        /// Counts the non-deleted rows whose ParentID equals the given id, so 0 means the node has
        /// no live children.
        /// </summary>
        public int GetChildCount(int ParentID)
        {
            int result = 0;
            StringBuilder sbSQL = new StringBuilder();

            sbSQL.AppendFormat(
                @"   select  count(1) from T_ControlArea a with(nolock)  
	                            where a.isdelete !=1 and ParentID =@ParentID ");
            using (var dapper = DBContext.GetDapper())
            {
                result = dapper.FirstOrDefault<int>(sbSQL.ToString(),
                    new
                    {
                        ParentID = ParentID
                    });
            }
            return result;
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool Update(ControlAreaDto dto)
        {
            var sbSQL = new StringBuilder();
            // These assignments change the caller's dto before binding, so a null Name is stored
            // as an empty string and a null OrderBy as 0.
            dto.Name = dto.Name ?? string.Empty;
            dto.OrderBy = dto.OrderBy ?? 0;
            // ParentID, MemCode, ControlAreaLevel, IsDelete and CreateTime are not in the SET list
            // and keep their stored values; UpdateTime comes from the database clock through
            // getdate().
            sbSQL.Append("update T_ControlArea set ");
            sbSQL.Append("Name=@Name,");
            sbSQL.Append("ActionName=@ActionName,");
            sbSQL.Append("OrderBy=@OrderBy,");
            sbSQL.Append("UpdateTime=getdate(),");
            sbSQL.Append("Operator=@Operator,");
            sbSQL.Append("IsValid=@IsValid");
            // The WHERE clause has no IsDelete condition, so a logically deleted row is updated as
            // well.
            sbSQL.Append(" where ControlAreaID=@ControlAreaID");
            bool result = false;
            using (var dapper = DBContext.GetDapper())
            {
                // The dto's properties supply @Name, @ActionName, @OrderBy, @Operator, @IsValid
                // and @ControlAreaID by name.
                result = dapper.Execute(sbSQL.ToString(), dto);
            }
            return result;
        }

        /// <summary>
        /// 增加控件
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool Add(ControlAreaDto dto)
        {
            var sbSQL = new StringBuilder();
            sbSQL.Append("insert into T_ControlArea(");
            // All eleven values, including CreateTime, UpdateTime and IsDelete, come from the dto;
            // nothing is defaulted here.
            sbSQL.Append("Name,ActionName,ParentID,OrderBy,CreateTime,UpdateTime,Operator,IsDelete,MemCode,IsValid,ControlAreaLevel)");
            sbSQL.Append(" values (");
            sbSQL.Append("@Name,@ActionName,@ParentID,@OrderBy,@CreateTime,@UpdateTime,@Operator,@IsDelete,@MemCode,@IsValid,@ControlAreaLevel)");
            bool result = false;
            using (var dapper = DBContext.GetDapper())
            {
                result = dapper.Execute(sbSQL.ToString(), dto);
            }
            return result;
        }

        /// <summary>
        /// 逻辑删除控件
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool Del(ControlAreaDto dto)
        {
            var sbSQL = new StringBuilder();
            sbSQL.Append("update T_ControlArea set ");
            // IsDelete comes from dto.IsDelete, so this statement writes whatever flag the caller
            // sets; the row is matched on the id column through dto.Id.
            sbSQL.Append("IsDelete=@IsDelete ,");
            sbSQL.Append("UpdateTime=getdate()");
            sbSQL.Append(" where  id = @Id");
            bool result = false;
            using (var dapper = DBContext.GetDapper())
            {
                result = dapper.Execute(sbSQL.ToString(), dto);
            }
            return result;
        }

        /// <summary>
        /// 删除逻辑
        /// </summary>
        /// <param name="id">id值</param>
        public bool Del(int Id)
        {
            StringBuilder sbSQL = new StringBuilder();
            sbSQL.Append("update T_ControlArea set ");
            // This overload always writes IsDelete = 1, whatever the row held before.
            sbSQL.Append("IsDelete = 1 ,");
            sbSQL.Append("UpdateTime=getdate()");
            // The id is written into the SQL text as a quoted literal; for example, Id 7 gives
            // "where  ControlAreaID = '7' ".
            sbSQL.Append(" where  ControlAreaID = " + string.Format("'{0}' ", Id));
            bool result = false;
            using (var dapper = DBContext.GetDapper())
            {
                result = dapper.Execute(sbSQL.ToString(), Id);
            }
            return result;
        }

        /// <summary>
        /// 根据控件名称得到控件
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public List<ControlAreaDto> GetControlAreaByName(ControlAreaDto dto)
        {
            // A null dto returns null instead of an empty list, so callers must check for both.
            if (dto != null)
            {
                StringBuilder sbSQL = new StringBuilder();
                List<ControlAreaDto> result = new List<ControlAreaDto>();
                // This is an exact equality match on Name, not a LIKE, and it returns every
                // non-deleted row with that name.
                sbSQL.AppendFormat(
                    @"select  ControlAreaId,Name
                                from [dbo].[T_ControlArea] a with(nolock) 
                                where a.Name = @Name and a.IsDelete!=1");

                using (var dapper = DBContext.GetDapper())
                {
                    result = dapper.Query<ControlAreaDto>(sbSQL.ToString(), new
                    {
                        Name = dto.Name,
                    }).ToList();
                }

                return result;
            }
            return null;
        }

        /// <summary>
        /// 得到控件管理
        /// </summary>
        /// <returns></returns>
        public List<ControlAreaDto> GetList()
        {
            StringBuilder sbSQL = new StringBuilder();
            // The left join puts the operator's UserName into the Operator column in place of the
            // stored user id, and gives NULL when no user row matches; the outer query sorts the
            // result by MemCode.
            sbSQL.Append(@" select * from
                                                 ( select   ControlAreaID  
                                                      ,[MemCode]
                                                      ,[Name]
                                                      ,ParentID 
                                                      ,ActionName
                                                      ,b.UserName Operator
                                                      ,ControlAreaLevel  
                                                      ,a.OrderBy
                                                      ,a.IsValid
                                                    from [dbo].[T_ControlArea] a 
                                                    left join [dbo].[T_UserInfo] b on a.Operator =b.UserID
                                                    where  a.IsDelete <>1  
	                                              ) t order by MemCode ");

            using (var dapper = DBContext.GetDapper())
            {
                try
                {
                    return dapper.Query<ControlAreaDto>(sbSQL.ToString(), null).ToList();
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }
        /// <summary>
        /// 得到所有的父控件
        /// </summary>
        /// <returns></returns>
        public List<ControlAreaDto> GetAllParent()
        {
            List<ControlAreaDto> result = new List<ControlAreaDto>();
            StringBuilder sbSQL = new StringBuilder();

            // ParentID = 0 marks a top-level entry, so only roots that are not deleted are
            // returned.
            sbSQL.AppendFormat(
                @"   SELECT  [ControlAreaID]
                                  ,[Name]
                              FROM [dbo].[T_ControlArea]
                              where ParentID =0 and IsDelete <> 1 ");
            using (var dapper = DBContext.GetDapper())
            {
                result = dapper.Query<ControlAreaDto>(sbSQL.ToString(),
                    null).ToList();
            }
            return result;
        }
    }
}
