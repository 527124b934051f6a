/*
 * Manages plant family rows in the Family table, each tied to a row of the Order table by OrderId.
 * Rows are soft-deleted: Del only writes IsDelete and UpdateTime, and every read here skips rows
 * whose IsDelete equals 1. The joined reads also skip families whose order is flagged. Each method
 * opens its own context from DBContext.GetDapper, so calls share no state.
 */
using GrassPlantInfo.Contract.DTO.Admin;
using GrassPlantInfo.Contract.DTO.Admin.Query;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using GrassPlantInfo.Contract.DTO.Response;
using GrassPlantInfo.DataAccess;
namespace GrassPlantInfo.DAL.Admin
{
    public class FamilyDAL
    {
        /// <summary>
        /// 分页查询
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public PageListResponseBase<FamilyDto> GetList(FamilyRequest query)
        {
            StringBuilder sql = new StringBuilder();
            StringBuilder sqlCount = new StringBuilder();

            PageListResponseBase<FamilyDto> response = new PageListResponseBase<FamilyDto>();
            // Families are paged newest CreateTime first. The comma join keeps only pairs with
            // matching OrderId, so a family whose order is missing or flagged is not listed. Name
            // filters FamilyName as a substring, and an OrderId of zero or below means any order.
            // For pageIndex 2 and pageSize 20, the outer filter keeps Rid 21 to 40.
            sql.AppendFormat(@" select * from
                                                 (select ROW_NUMBER() over(order by a.CreateTime desc) as Rid
                                                      ,a.[FamilyID]
                                                      ,a.[FamilyName]
                                                      ,b.[OrderID]
                                                      ,b.[OrderName]
                                                      from [Family] a,[Order] b
                                                    where 1=1  and a.IsDelete!=1 and b.IsDelete !=1 and a.OrderId = b.OrderId {0} {1}
	                                              ) t
	                                             where rid between (((@pageIndex-1)*@pageSize)+1) and (@pageIndex*@pageSize)",
                                            string.IsNullOrEmpty(query.Name) ? "" : " and FamilyName like '%'+@Name+'%'",
                                            ((query.OrderId > 0) ? " and a.OrderId=@OrderId" : ""));
            // Uses the same join, flags and optional clauses without paging, so total counts all
            // matches; change both queries together.
            sqlCount.AppendFormat(@" select count(1)  from [dbo].[Family] a,[Order] b
                                                      where 1=1  and a.IsDelete!=1 and b.IsDelete!=1 and a.OrderId = b.OrderId {0} {1}",
                                                      string.IsNullOrEmpty(query.Name) ? "" : " and FamilyName like '%'+@Name+'%'",
                                                      ((query.OrderId > 0) ? " and a.OrderId=@OrderId" : ""));
                                                      
            using (var ctx = DBContext.GetDapper())
            {
                // Rows and count are read with the same query object, whose Name, OrderId,
                // pageIndex and pageSize properties fill the named parameters.
                response.rows = ctx.Query<FamilyDto>(sql.ToString(), query).ToList();
                response.total = ctx.FirstOrDefault<int>(sqlCount.ToString(), query);
            }

            return response;
        }

        /// <summary>
        /// 根据名称查询植物科list
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public List<FamilyDto> GetListByName(FamilyDto dto)
        {
            StringBuilder sql = new StringBuilder();
            var result=new List<FamilyDto>();
            // Matches the name exactly rather than as a substring and returns every non-deleted
            // family with it, so an empty list means no live family uses that name.
            sql.AppendFormat(@"select   [FamilyID]
                                    ,[FamilyName]
                                from [dbo].[Family] 
                                where FamilyName = @FamilyName and IsDelete!=1");
            
            using (var ctx = DBContext.GetDapper())
            {
                result = ctx.Query<FamilyDto>(sql.ToString(), new { FamilyName = dto.FamilyName}).ToList();
            }

            return result;
        }

        /// <summary>
        /// 查询植物科list
        /// </summary>
        /// <returns></returns>
        public List<FamilyDto> GetAll()
        {
            StringBuilder sql = new StringBuilder();
            var result = new List<FamilyDto>();
            sql.AppendFormat(@"select *
                                from [dbo].[Family] 
                                where IsDelete!=1");

            using (var ctx = DBContext.GetDapper())
            {
                result = ctx.Query<FamilyDto>(sql.ToString()).ToList();
            }

            return result;
        }
        /// <summary>
        /// 根据OrderID查询植物科list
        /// </summary>
        /// <param name="pId"></param>
        /// <returns></returns>
        public List<FamilyDto> GetAllByOrderID(int pId)
        {
            StringBuilder sql = new StringBuilder();
            var result = new List<FamilyDto>();
            // The inner join adds OrderName to each family and drops families whose order is
            // flagged deleted; pId is bound as @OrderId.
            sql.AppendFormat(@"select a.*,b.OrderName 
                                from [dbo].[Family] a  inner join [dbo].[Order] b on a.OrderId=b.OrderId 
                                where b.IsDelete!=1 and a.IsDelete!=1 and a.OrderId=@OrderId");

            using (var ctx = DBContext.GetDapper())
            {
                result = ctx.Query<FamilyDto>(sql.ToString(),new { OrderId= pId }).ToList();
            }

            return result;
        }

        /// <summary>
        /// 根据ID查询植物科first
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public FamilyDto GetByID(FamilyDto dto)
        {
            StringBuilder sql = new StringBuilder();
            var result = new FamilyDto();
            sql.AppendFormat(@"select  *
                                from [dbo].[Family] 
                                where FamilyID = @FamilyID and IsDelete !=1");

            using (var ctx = DBContext.GetDapper())
            {
                // dto.FamilyId is bound as @FamilyID. A flagged family is not found, even though
                // its row still exists.
                result = ctx.FirstOrDefault<FamilyDto>(sql.ToString(), new { FamilyID = dto.FamilyId });
            }

            return result;
        }

        /// <summary>
        /// Inserts a family under dto.OrderId. FamilyID is left out of the column list, so the
        /// database assigns it.
        /// </summary>
        public bool Add(FamilyDto dto)
        {
            var result = true;
            // CreateTime, UpdateTime and IsDelete all come from the caller's dto.
            string strSql = @"INSERT INTO [dbo].[Family]
                           ([FamilyName]        
                           ,[OrderId]
                           ,[CreateTime]
                           ,[UpdateTime]
                           ,[IsDelete])
                     VALUES
                           (@FamilyName
                           ,@OrderId
                           ,@CreateTime 
                           ,@UpdateTime 
                           ,@IsDelete)";
            using (var ctx = DBContext.GetDapper())
            {
                result = ctx.Execute(strSql, dto);
            }

            return result;
        }

        /// <summary>
        /// Rewrites the name, both timestamps and the flag of a non-deleted family. CreateTime is
        /// taken from dto, so the caller must pass the stored value to keep it. OrderId is not in
        /// the SET list, so a family cannot change order here. A family already flagged deleted
        /// matches no row and stays unchanged.
        /// </summary>
        public bool Update(FamilyDto dto)
        {
            var result = true;
            string strSql = @"UPDATE [Family]
                           SET [FamilyName] = @FamilyName
                              ,[CreateTime] = @CreateTime
                              ,[UpdateTime] = @UpdateTime
                              ,[IsDelete] = @IsDelete
                         WHERE FamilyID=@FamilyID and IsDelete!=1";
            using (var ctx = DBContext.GetDapper())
            {
                result = ctx.Execute(strSql, dto);
            }

            return result;
        }

        /// <summary>
        /// Soft delete: only UpdateTime and IsDelete change, both taken from dto, so the caller
        /// must set IsDelete to 1 for the family to drop out of the reads above. Unlike Update,
        /// this also matches rows that are already flagged.
        /// </summary>
        public bool Del(FamilyDto dto)
        {
            var result = true;
            string strSql = @"UPDATE [Family]
                           SET 
                              [UpdateTime] = @UpdateTime
                              ,[IsDelete] = @IsDelete
                         WHERE FamilyID=@FamilyID";
            using (var ctx = DBContext.GetDapper())
            {
                result = ctx.Execute(strSql, dto);
            }

            return result;
        }
    }
}
