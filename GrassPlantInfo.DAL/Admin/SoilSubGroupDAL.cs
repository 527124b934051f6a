/*
 * Lists, looks up, inserts, updates and soft-deletes soil subgroups in T_SoilSubGroup. Each
 * subgroup sits under a group in T_SoilGroup and, through it, under an order in T_SoilOrder. Reads
 * join all three tables and drop a subgroup when it, its group or its order has IsDelete 1, so
 * marking a parent deleted hides its subgroups without changing their rows. Each method opens its
 * own DapperHelper from DBContext.GetDapper in a using block and binds @ parameters by name from
 * the DTO.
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
    public class SoilSubGroupDAL
    {
        /// <summary>
        /// Pages live subgroups newest CreateTime first and counts all matches; pageIndex 1 and
        /// pageSize 20 keep Rid 1 through 20. c.* supplies the subgroup columns while the order and
        /// group names come from the joined tables.
        /// </summary>
        public PageListResponseBase<SoilSubGroupDto> GetList(SoilSubGroupRequest query)
        {
            StringBuilder sb = new StringBuilder();
            StringBuilder sbCount = new StringBuilder();
            PageListResponseBase<SoilSubGroupDto> response = new PageListResponseBase<SoilSubGroupDto>();
            // {0} adds a substring match on the subgroup name when one is given, {1} limits to an
            // order and {2} to a group when those IDs exceed zero; with both IDs set, a group
            // outside the chosen order yields nothing.
            sb.AppendFormat(@" select * from
                                                 (select ROW_NUMBER() over(order by c.CreateTime desc) as Rid,
                                                      a.SoilOrderName,b.SoilGroupName,c.*
                                                    from [dbo].[T_SoilOrder] a
                                                    inner join  [dbo].[T_SoilGroup] b on a.SoilOrderID=b.SoilOrderID
                                                    inner join T_SoilSubGroup c on c.SoilGroupID = b.SoilGroupID
                                                    where 1=1  and a.IsDelete!=1 and b.IsDelete !=1 and c.IsDelete !=1 {0} {1} {2}
	                                              ) t
	                                             where rid between (((@pageIndex-1)*@pageSize)+1) and (@pageIndex*@pageSize)", string.IsNullOrEmpty(query.SoilSubGroupName) ? "" : " and c.SoilSubGroupName like '%'+@SoilSubGroupName+'%'", query.SoilOrderID > 0 ? " and a.SoilOrderID=@SoilOrderID" : "", query.SoilGroupID > 0 ? " and b.SoilGroupID=@SoilGroupID" : "");
            // Same joins and fragments as the page query but without paging, so total covers every
            // page and must be edited alongside it.
            sbCount.AppendFormat(@" select count(1)  from  [dbo].[T_SoilOrder] a
                                                    inner join  [dbo].[T_SoilGroup] b on a.SoilOrderID=b.SoilOrderID
                                                    inner join T_SoilSubGroup c on c.SoilGroupID = b.SoilGroupID
                                                    where 1=1  and a.IsDelete!=1 and b.IsDelete !=1 and c.IsDelete !=1 {0} {1} {2}", string.IsNullOrEmpty(query.SoilSubGroupName) ? "" : " and c.SoilSubGroupName like '%'+@SoilSubGroupName+'%'", query.SoilOrderID > 0 ? " and a.SoilOrderID=@SoilOrderID" : "", query.SoilGroupID > 0 ? " and b.SoilGroupID=@SoilGroupID" : "");
            using (DapperHelper dp = DBContext.GetDapper())
            {
                response.rows = dp.Query<SoilSubGroupDto>(sb.ToString(), query).ToList();
                response.total = dp.FirstOrDefault<int>(sbCount.ToString(), query);
            }
            return response;
        }

        /// <summary>
        /// Exact name matches among live subgroups under live groups and orders, with only ID and
        /// name filled; an empty list means no such name.
        /// </summary>
        public List<SoilSubGroupDto> GetListByName(SoilSubGroupDto dto)
        {
            StringBuilder sb = new StringBuilder();
            List<SoilSubGroupDto> data = new List<SoilSubGroupDto>();
            sb.AppendFormat(@"select   [SoilSubGroupID]
                                    ,[SoilSubGroupName]
                                      from 
                                 [dbo].[T_SoilOrder] a
                                                    inner join  [dbo].[T_SoilGroup] b on a.SoilOrderID=b.SoilOrderID
                                                    inner join T_SoilSubGroup c on c.SoilGroupID = b.SoilGroupID
                                                    where 1=1  and a.IsDelete!=1 and b.IsDelete !=1 and c.IsDelete !=1  and SoilSubGroupName=@SoilSubGroupName");
            using (DapperHelper dp = DBContext.GetDapper())
            {
                data = dp.Query<SoilSubGroupDto>(sb.ToString(), new { SoilSubGroupName = dto.SoilSubGroupName }).ToList();

            }
            return data;
        }


        /// <summary>
        /// Adds the order ID and the order and group names from the joined tables; if the subgroup,
        /// its group or its order is marked deleted, nothing matches.
        /// </summary>
        public SoilSubGroupDto GetByID(SoilSubGroupDto dto)
        {
            StringBuilder sb = new StringBuilder();
            SoilSubGroupDto subGroup = new SoilSubGroupDto();
            sb.AppendFormat(@"select a.SoilOrderID,a.SoilOrderName,b.SoilGroupName,c.*
from [dbo].[T_SoilOrder] a
inner join  [dbo].[T_SoilGroup] b on a.SoilOrderID=b.SoilOrderID
inner join T_SoilSubGroup c on c.SoilGroupID = b.SoilGroupID
where 1=1  and a.IsDelete!=1 and b.IsDelete !=1 and c.IsDelete !=1
                                and c.SoilSubGroupID = @SoilSubGroupID ");
            using (DapperHelper dp = DBContext.GetDapper())
            {
                subGroup = dp.FirstOrDefault<SoilSubGroupDto>(sb.ToString(), new { SoilSubGroupID = dto.SoilSubGroupID });
            }
            return subGroup;
        }

        public bool Add(SoilSubGroupDto dto)
        {
            int id = 0;
            bool isOk = false;

            using (DapperHelper dp = DBContext.GetDapper())
            {
                id = dp.ExecuteScalar(@"INSERT INTO [dbo].[T_SoilSubGroup]
                           ([SoilGroupID]
                           ,[SoilSubGroupCode]
                           ,[SoilSubGroupName]
,[SoilCode]
                           ,[CreateTime]
                           ,[UpdateTime]
                           ,[IsDelete]
                           ,[bak]
                           ,[Operator])
                     VALUES
                           (@SoilGroupID
                           ,@SoilSubGroupCode 
                           ,@SoilSubGroupName 
,@SoilCode
                           ,@CreateTime 
                            ,@UpdateTime  
                            ,@IsDelete 
                            ,@bak 
                           ,@Operator);SELECT @@identity", dto);

                isOk = (id > 0 ? true : false);
            }

            return isOk;
        }

        /// <summary>
        /// The statement and its parameter object go into parallel lists, one object per statement,
        /// which ExecuteSqlList takes together. All columns, CreateTime included, come from the
        /// dto, and rows already marked deleted are not matched.
        /// </summary>
        public bool Update(SoilSubGroupDto dto)
        {
            bool OK = true;
            List<string> sqlList = new List<string>();
            List<object> objList = new List<object>();
            sqlList.Add(@"UPDATE [dbo].[T_SoilSubGroup]
                           SET [SoilGroupID] = @SoilGroupID 
                              ,[SoilSubGroupCode] = @SoilSubGroupCode 
                              ,[SoilSubGroupName] = @SoilSubGroupName 
,SoilCode=@SoilCode
                              ,[CreateTime] = @CreateTime 
                              ,[UpdateTime] = @UpdateTime 
                              ,[IsDelete] = @IsDelete 
                              ,[bak] = @bak 
                              ,[Operator] = @Operator 
                         WHERE SoilSubGroupID=@SoilSubGroupID and IsDelete!=1");

            objList.Add(dto);
            using (DapperHelper dp = DBContext.GetDapper())
            {
                OK = dp.ExecuteSqlList(sqlList, objList);
            }

            return OK;
        }

        /// <summary>
        /// Soft delete that writes the dto's IsDelete, UpdateTime and Operator without an IsDelete
        /// filter; reads skip the subgroup once IsDelete is 1.
        /// </summary>
        public bool Del(SoilSubGroupDto dto)
        {
            bool OK = true;
            string sql = @"UPDATE [T_SoilSubGroup]
                           SET 
                              [UpdateTime] = @UpdateTime
                              ,[IsDelete] = @IsDelete
                              ,[Operator] =@Operator
                         WHERE SoilSubGroupID=@SoilSubGroupID;";

            using (DapperHelper dp = DBContext.GetDapper())
            {
                OK = dp.Execute(sql, dto);
            }


            return OK;
        }
    }

}
