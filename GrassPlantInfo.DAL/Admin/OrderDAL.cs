/*
 * Data access for the Order table: a paged name search with a total count, lookups by exact name
 * and by id, a full listing, and insert, update and logical delete. The table name is always
 * bracketed because ORDER is a reserved word in T-SQL. Each method opens and disposes its own
 * connection and binds parameters from the request or the dto. Writes take CreateTime, UpdateTime
 * and IsDelete from the dto. Reads skip rows whose IsDelete is 1, apart from the two write
 * statements, whose conditions are described where they are built.
 */
using GrassPlantInfo.DataAccess;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using GrassPlantInfo.Contract.DTO.Admin.Query;
using GrassPlantInfo.Contract.DTO.Admin;
using GrassPlantInfo.Contract.DTO.Response;

namespace GrassPlantInfo.DAL.Admin
{
    /// <summary>
    /// 目属 DAL
    /// </summary>
    public class OrderDAL
    {

        /// <summary>
        /// 获取信息列表
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public PageListResponseBase<OrderDto> GetList(OrderRequest query)
        {
            StringBuilder sbSQL = new StringBuilder();
            StringBuilder sbSQLCount = new StringBuilder();
            PageListResponseBase<OrderDto> pagemodel = new PageListResponseBase<OrderDto>();
            // Rows are numbered newest first by CreateTime, and the outer WHERE keeps one page;
            // for example, pageIndex 2 and pageSize 20 keep Rid 21 to 40. Rows with equal
            // CreateTime have no fixed order between them.
            sbSQL.AppendFormat(
                @" select * from
                                                 (select ROW_NUMBER() over(order by CreateTime desc) as Rid
                                                      ,[OrderID]
                                                      ,[OrderName]
                                                    from [dbo].[Order] 
                                                    where 1=1  and IsDelete!=1 {0}
	                                              ) t
	                                             where rid between (((@pageIndex-1)*@pageSize)+1) and (@pageIndex*@pageSize)",string.IsNullOrEmpty(query.Name) ? "" : " and OrderName like '%' + @Name + '%'");

            // The count repeats the name filter without paging, so total covers every matching
            // row; an empty Name counts all non-deleted orders.
            sbSQLCount.AppendFormat(@" select count(1)  from [dbo].[Order] where 1=1  and IsDelete!=1 {0}  ", string.IsNullOrEmpty(query.Name) ? "" : " and OrderName like '%' + @Name + '%'");

            using (var dapper = DBContext.GetDapper())
            {
                // pageIndex, pageSize and Name are read from the request by name, and both queries
                // share this connection.
                pagemodel.rows = dapper.Query<OrderDto>(sbSQL.ToString(), query).ToList();
                pagemodel.total = dapper.FirstOrDefault<int>(sbSQLCount.ToString(), query);

            }
            return pagemodel;
        }
		
		/// <summary>
		/// Returns every non-deleted order whose name equals dto.OrderName exactly; an empty list
		/// means there is none.
		/// </summary>
		public List<OrderDto> GetListByName(OrderDto dto)
        {
            StringBuilder sbSQL = new StringBuilder();
            List<OrderDto> result = new List<OrderDto>();
            sbSQL.AppendFormat(
                @"select   [OrderID]
                                    ,[OrderName]
                                from [dbo].[Order] 
                                where OrderName = @OrderName and IsDelete!=1");

            using (var dapper = DBContext.GetDapper())
            {
                result = dapper.Query<OrderDto>(sbSQL.ToString(), new
                {
                    OrderName = dto.OrderName,
                }).ToList();
            }

            return result;
        }

        /// <summary>
        /// 加载所有目属
        /// </summary>
        /// <returns></returns>
        public List<OrderDto> GetAll()
        {
            StringBuilder sbSQL = new StringBuilder();
            List<OrderDto> result = new List<OrderDto>();
            // Returns all non-deleted orders in no guaranteed order.
            sbSQL.AppendFormat(
                @"select *
                                from [dbo].[Order] 
                                where IsDelete!=1");

            using (var dapper = DBContext.GetDapper())
            {
                result = dapper.Query<OrderDto>(sbSQL.ToString(), null).ToList();
            }

            return result;
        }

        /// <summary>
        /// 根据ID获取实体
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public OrderDto GetByID(OrderDto dto)
        {
            StringBuilder sbSQL = new StringBuilder();
            var result = new OrderDto();
            sbSQL.AppendFormat(
                @"select  *
                                from [dbo].[Order] 
                                where OrderID = @OrderID and IsDelete !=1");

            using (var dapper = DBContext.GetDapper())
            {
                // The placeholder created above is replaced by whatever FirstOrDefault yields for
                // dto.OrderId.
                result = dapper.FirstOrDefault<OrderDto>(sbSQL.ToString(), 
                    new
                    {
                        OrderId = dto.OrderId
                    });
            }

            return result;
        }


        /// <summary>
        /// 增加
        /// </summary>
        /// <param name="dto">实体</param>
        public bool Add(OrderDto dto)
        {
            var result = true;
            // The dto supplies the name, both timestamps and the IsDelete flag; nothing is
            // defaulted here.
            string sql = @"INSERT INTO [dbo].[Order]
                           ([OrderName]        
                           ,[CreateTime]
                           ,[UpdateTime]
                           ,[IsDelete])
                     VALUES
                           (@OrderName
                           ,@CreateTime 
                           ,@UpdateTime 
                           ,@IsDelete)";
            using (var dapper = DBContext.GetDapper())
            {
                result = dapper.Execute(sql, dto);
            }

            return result;
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="dto">实体</param>
        public bool Update(OrderDto dto)
        {
            var result = true;
            // CreateTime is written from the dto too, so the caller must pass the stored value; a
            // row already marked deleted does not match and stays unchanged.
            string sql = @"UPDATE [Order]
                           SET [OrderName] = @OrderName
                              ,[CreateTime] = @CreateTime
                              ,[UpdateTime] = @UpdateTime
                              ,[IsDelete] = @IsDelete
                         WHERE OrderID=@OrderID and IsDelete!=1";
            using (var dapper = DBContext.GetDapper())
            {
                result = dapper.Execute(sql, dto);
            }
            return result;
        }

        /// <summary>
        ///删除
        /// </summary>
        /// <param name="dto">实体</param>
        public bool Del(OrderDto dto)
        {
            var result = true;
            // IsDelete and UpdateTime come from the dto and the WHERE clause has no IsDelete
            // condition, so this statement can also restore a deleted row.
            string sql = @"UPDATE [Order]
                           SET 
                              [UpdateTime] = @UpdateTime
                              ,[IsDelete] = @IsDelete
                         WHERE OrderID=@OrderID";
            using (var dapper = DBContext.GetDapper())
            {
                result = dapper.Execute(sql, dto);
            }
            return result;
        }
    }
}
