/*
 * Reads and writes soil group rows in T_SoilGroup by building SQL text and running it through a
 * DapperHelper from DBContext.GetDapper, which each method opens and disposes in its own using
 * block. Every read joins T_SoilOrder and drops rows where the group or its parent order has
 * IsDelete 1, so a group under a deleted order is hidden too. Del only marks rows, and Update
 * matches unmarked rows only. Parameters are bound by name, so DTO property names must match the @
 * names.
 */
using GrassPlantInfo.Contract.DTO.Admin;
using GrassPlantInfo.Contract.DTO.Admin.Query;
using GrassPlantInfo.Contract.DTO.Response;
using GrassPlantInfo.DataAccess;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace GrassPlantInfo.DAL.Admin
{
    public class SoilGroupDAL
    {
        /// <summary>
        /// Used by the read queries through format placeholders; Add, Update and Del spell the
        /// table name out, so a rename must touch both.
        /// </summary>
        private const string tableName = "T_SoilGroup";
        /// <summary>
        /// Returns one page of live groups, newest CreateTime first, plus the total number of
        /// matches. ROW_NUMBER numbers the filtered rows and the outer filter keeps Rid from
        /// (pageIndex-1)*pageSize+1 to pageIndex*pageSize: pageIndex 3 and pageSize 10 give rows 21
        /// to 30, and pageIndex 0 gives an empty page.
        /// </summary>
        public PageListResponseBase<SoilGroupDto> GetList(SoilGroupRequest query)
        {
            StringBuilder sb = new StringBuilder();
            StringBuilder sbCount = new StringBuilder();
            PageListResponseBase<SoilGroupDto> response = new PageListResponseBase<SoilGroupDto>();
            // {0} adds a substring match on SoilGroupName only when a name is given, {1} limits to
            // one order only when SoilOrderID is above zero, and {2} is the table name; the values
            // themselves stay in @ parameters.
            sb.AppendFormat(@" select * from
                                                 (select ROW_NUMBER() over(order by a.CreateTime desc) as Rid
                                                      ,a.[SoilGroupID]
                                                      ,a.[SoilGroupCode]
                                                      ,a.[SoilGroupName]
                                                      ,b.[SoilOrderName]
                                                      ,b.SoilOrderCode 
                                                      ,a.SoilOrderID 
                                                    from [dbo].[{2}] a
                                                    inner join [dbo].[T_SoilOrder] b on a.SoilOrderID=b.SoilOrderID
                                                    where 1=1  and a.IsDelete!=1 and b.IsDelete !=1 {0} {1}
	                                              ) t
	                                             where rid between (((@pageIndex-1)*@pageSize)+1) and (@pageIndex*@pageSize)", string.IsNullOrEmpty(query.SoilGroupName) ? "" : " and SoilGroupName like '%'+@SoilGroupName+'%'", query.SoilOrderID > 0 ? " and a.SoilOrderID=@SoilOrderID" : "", tableName);
            // Repeats the joins and filter fragments without paging, so total counts matches
            // across all pages; a filter change must be made in both queries.
            sbCount.AppendFormat(@" select count(1)  from [dbo].[{2}]  a
                                                    inner join [dbo].[T_SoilOrder] b on a.SoilOrderID=b.SoilOrderID  where 1=1  and a.IsDelete!=1 and b.IsDelete!=1 {0} {1}  ", string.IsNullOrEmpty(query.SoilGroupName) ? "" : " and SoilGroupName like '%'+@SoilGroupName+'%'", query.SoilOrderID > 0 ? " and a.SoilOrderID=@SoilOrderID" : "", tableName);
            using (DapperHelper dp = DBContext.GetDapper())
            {
                // The whole request object supplies SoilGroupName, SoilOrderID, pageIndex and
                // pageSize to both queries.
                response.rows = dp.Query<SoilGroupDto>(sb.ToString(), query).ToList();
                response.total = dp.FirstOrDefault<int>(sbCount.ToString(), query);
            }
            return response;
        }

        /// <summary>
        /// Exact name match among live groups under live orders, with only ID, code and name
        /// selected; an empty list means the name is unused there.
        /// </summary>
        public List<SoilGroupDto> GetListByName(SoilGroupDto dto)
        {
            StringBuilder sb = new StringBuilder();
            List<SoilGroupDto> data = new List<SoilGroupDto>();
            sb.AppendFormat(@"select   [SoilGroupID]
                                    ,[SoilGroupCode]
                                    ,[SoilGroupName]
                                from [dbo].[{0}] a  inner join [dbo].[T_SoilOrder] b on a.SoilOrderID=b.SoilOrderID 
                                where SoilGroupName = @SoilGroupName and a.IsDelete!=1 and b.Isdelete !=1", tableName);
            using (DapperHelper dp = DBContext.GetDapper())
            {
                data = dp.Query<SoilGroupDto>(sb.ToString(), new { SoilGroupName = dto.SoilGroupName }).ToList();

            }
            return data;
        }
        /// <summary>
        /// Only query.SoilOrderID is read; it returns every live group of that order with the
        /// order's code and name, or an empty list.
        /// </summary>
        public List<SoilGroupDto> GetAllByFaminlyID(SoilGroupRequest query)
        {
            StringBuilder sb = new StringBuilder();
            List<SoilGroupDto> data = new List<SoilGroupDto>();
            sb.AppendFormat(@"select a.*,b.SoilOrderCode ,b.SoilOrderName
                                from [dbo].[{0}] a  inner join [dbo].[T_SoilOrder] b on a.SoilOrderID=b.SoilOrderID 
                                where b.IsDelete!=1 and a.IsDelete!=1 and a.SoilOrderID=@SoilOrderID", tableName);
            using (DapperHelper dp = DBContext.GetDapper())
            {
                data = dp.Query<SoilGroupDto>(sb.ToString(), new { SoilOrderID = query.SoilOrderID }).ToList();
            }
            return data;
        }


        /// <summary>
        /// Reads the group row alone without the order join, so order fields stay unfilled and a
        /// group is still found when its order is deleted.
        /// </summary>
        public SoilGroupDto GetByID(SoilGroupDto dto)
        {
            StringBuilder sb = new StringBuilder();
            SoilGroupDto soilGroup = new SoilGroupDto();
            sb.AppendFormat(@"select  *
                                from [dbo].[{0}] 
                                where SoilGroupID = @SoilGroupID and IsDelete!=1", tableName);
            using (DapperHelper dp = DBContext.GetDapper())
            {
                soilGroup = dp.FirstOrDefault<SoilGroupDto>(sb.ToString(), new { SoilGroupID = dto.SoilGroupID });
            }
            return soilGroup;
        }

        /// <summary>
        /// Every value, CreateTime, UpdateTime and IsDelete included, comes from the dto, and the
        /// new SoilGroupID is not read back.
        /// </summary>
        public bool Add(SoilGroupDto dto)
        {
            bool OK = true;
            string sql = @"INSERT INTO [dbo].[T_SoilGroup]
                           ([SoilOrderID]
                           ,[SoilGroupCode]
                           ,[SoilGroupName]
                           ,[CreateTime]
                           ,[UpdateTime]
                           ,[IsDelete]
                           ,[bak]
                           ,[Operator])
                     VALUES
                           (@SoilOrderID
                           ,@SoilGroupCode 
                           ,@SoilGroupName 
                           ,@CreateTime 
                           ,@UpdateTime 
                           ,@IsDelete 
                           ,@bak 
                           ,@Operator)";

            using (DapperHelper dp = DBContext.GetDapper())
            {
                OK = dp.Execute(sql, dto);
            }


            return OK;
        }

        /// <summary>
        /// CreateTime is overwritten too, so the caller must pass the original value to keep it.
        /// </summary>
        public bool Update(SoilGroupDto dto)
        {
            bool OK = true;
            string sql = @"UPDATE [T_SoilGroup]
                           SET [SoilGroupCode] = @SoilGroupCode
                              ,[SoilGroupName] = @SoilGroupName
                              ,[SoilOrderID] = @SoilOrderID
                              ,[CreateTime] = @CreateTime
                              ,[UpdateTime] = @UpdateTime
                              ,[IsDelete] = @IsDelete
                              ,[bak] =@bak
                              ,[Operator] =@Operator
                         WHERE SoilGroupID=@SoilGroupID and IsDelete!=1";

            using (DapperHelper dp = DBContext.GetDapper())
            {
                OK = dp.Execute(sql, dto);
            }


            return OK;
        }

        /// <summary>
        /// Writes the dto's IsDelete, UpdateTime and Operator and leaves the row in place; with no
        /// IsDelete filter, repeating it rewrites these columns.
        /// </summary>
        public bool Del(SoilGroupDto dto)
        {
            bool OK = true;
            string sql = @"UPDATE [T_SoilGroup]
                           SET 
                              [UpdateTime] = @UpdateTime
                              ,[IsDelete] = @IsDelete
                              ,[Operator] =@Operator
                         WHERE SoilGroupID=@SoilGroupID";

            using (DapperHelper dp = DBContext.GetDapper())
            {
                OK = dp.Execute(sql, dto);
            }


            return OK;
        }
    }
}
