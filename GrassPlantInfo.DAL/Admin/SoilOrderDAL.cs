/*
 * Reads and writes soil order rows in T_SoilOrder, with a DapperHelper from DBContext.GetDapper()
 * opened per call and disposed by using. Every read, and Update, leaves out rows whose IsDelete is
 * 1. Del is a soft delete that writes the flag along with who made the change and when. GetList
 * pages the results and counts the total under the same name filter, while GetListByName and
 * GetByID look rows up by exact name or by id. Writes use the DTO as the parameter object, so its
 * property names must match the @ names.
 */
using System.Collections.Generic;
using System.Linq;

using System.Text;

using GrassPlantInfo.DataAccess;
using GrassPlantInfo.Contract;
using GrassPlantInfo.Contract.DTO.Admin;
using GrassPlantInfo.Contract.DTO.Admin.Query;
using GrassPlantInfo.Contract.DTO.Response;

namespace GrassPlantInfo.DAL.Admin
{
    public class SoilOrderDAL
    {
        #region 查询


        /// <summary>
        /// 获取列表分页数据
        /// </summary>
        /// <returns></returns>
        public PageListResponseBase<SoilOrderDto> GetList(SoilOrderRequest query)
        {

            // Only SoilOrderID, SoilOrderCode and SoilOrderName are selected for a page, so the
            // other SoilOrderDto fields keep their defaults in rows. Rows are numbered newest
            // CreateTime first. With pageIndex 2 and pageSize 20, rid 21 through 40 are returned.
            // A null or empty Name leaves both statements unfiltered. Otherwise Name is matched
            // anywhere in SoilOrderName, and the count uses the same condition, so total fits the
            // pages.
            StringBuilder strSql = new StringBuilder();
            StringBuilder strSqlCount = new StringBuilder();
            PageListResponseBase<SoilOrderDto> response = new PageListResponseBase<SoilOrderDto>();
            strSql.AppendFormat(@" select * from
                                                 (select ROW_NUMBER() over(order by CreateTime desc) as Rid
                                                      ,[SoilOrderID]
                                                      ,[SoilOrderCode]
                                                      ,[SoilOrderName]
                                                    from [dbo].[T_SoilOrder] 
                                                    where 1=1  and IsDelete!=1 {0}
	                                              ) t
	                                             where rid between (((@pageIndex-1)*@pageSize)+1) and (@pageIndex*@pageSize)"
                                                                , string.IsNullOrEmpty(query.Name) ? "" : " and SoilOrderName like '%'+@Name+'%'");

            strSqlCount.AppendFormat(@" select count(1)  from [dbo].[T_SoilOrder] where 1=1  and IsDelete!=1 {0}  "
                                                                , string.IsNullOrEmpty(query.Name) ? "" : " and SoilOrderName like '%'+@Name+'%'");

            using (DapperHelper dapper = DBContext.GetDapper())
            {
                response.rows = dapper.Query<SoilOrderDto>(strSql.ToString(), query).ToList();
                response.total = dapper.FirstOrDefault<int>(strSqlCount.ToString(), query);
            }


            return response;
        }

        /// <summary>
        /// 按名称获取列表数据
        /// </summary>
        /// <returns></returns>
        public List<SoilOrderDto> GetListByName(SoilOrderDto dto)
        {

            // Compares SoilOrderName for equality instead of using LIKE and returns every live row
            // with that name. A non-empty result means a non-deleted row already uses the name.
            StringBuilder strSql = new StringBuilder();
            List<SoilOrderDto> list = new List<SoilOrderDto>();
            strSql.AppendFormat(@"select   [SoilOrderID]
                                    ,[SoilOrderCode]
                                    ,[SoilOrderName]
                                from [dbo].[T_SoilOrder] 
                                where SoilOrderName = @SoilOrderName and IsDelete!=1");

            using (DapperHelper dapper = DBContext.GetDapper())
            {
                list = dapper.Query<SoilOrderDto>(strSql.ToString(), new { @SoilOrderName = dto.SoilOrderName }).ToList();
            }

            return list;
        }
        /// <summary>
        /// 获取全部数据
        /// </summary>
        /// <returns></returns>
        public List<SoilOrderDto> GetAll()
        {

            // Returns every column of all non-deleted rows, unordered and without parameters.
            StringBuilder strSql = new StringBuilder();
            List<SoilOrderDto> list = new List<SoilOrderDto>();
            strSql.AppendFormat(@"select *
                                from [dbo].[T_SoilOrder] 
                                where IsDelete!=1");

            using (DapperHelper dapper = DBContext.GetDapper())
            {
                list = dapper.Query<SoilOrderDto>(strSql.ToString(), null).ToList();
            }

            return list;
        }
        /// <summary>
        /// 通过SoilOrderid获取
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public SoilOrderDto GetByID(SoilOrderDto dto)
        {

            // Only dto.SoilOrderID is read from the argument. A row whose IsDelete is 1 is not
            // found.
            StringBuilder strSql = new StringBuilder();
            SoilOrderDto entry = new SoilOrderDto();
            strSql.AppendFormat(@"select  *
                                from [dbo].[T_SoilOrder] 
                                where SoilOrderID = @SoilOrderID and IsDelete !=1");

            using (DapperHelper dapper = DBContext.GetDapper())
            {
                entry = dapper.FirstOrDefault<SoilOrderDto>(strSql.ToString(), new { @SoilOrderID = dto.SoilOrderID });
            }

            return entry;
        }
        #endregion

        #region 新增

        public bool Add(SoilOrderDto dto)
        {
            // isOk starts as true but is always replaced by the Execute result. SoilOrderID is not
            // in the column list. CreateTime, UpdateTime, IsDelete, bak and Operator all come from
            // dto, and nothing is stamped here.
            bool isOk = true;

            string sqlInsert = @"INSERT INTO [dbo].[T_SoilOrder]
                           ([SoilOrderCode]
           ,[SoilOrderName]
                           ,[CreateTime]
                           ,[UpdateTime]
                           ,[IsDelete]
                           ,[bak]
                           ,[Operator])
                     VALUES
                           (@SoilOrderCode 
                           ,@SoilOrderName 
                           ,@CreateTime 
                           ,@UpdateTime 
                           ,@IsDelete 
                           ,@bak 
                           ,@Operator)";

            using (DapperHelper dapper = DBContext.GetDapper())
            {
                isOk = dapper.Execute(sqlInsert, dto);
            }

            return isOk;
        }

        #endregion

        #region 修改

        public bool Update(SoilOrderDto dto)
        {
            // Writes every column from dto, CreateTime included, so dto must carry the stored
            // values for fields that should not change. The IsDelete!=1 condition leaves
            // already-deleted rows untouched.
            bool isOk = true;
            string sqlUpdate = @"UPDATE [T_SoilOrder]
                           SET [SoilOrderCode] = @SoilOrderCode
                              ,[SoilOrderName] = @SoilOrderName
                              ,[CreateTime] = @CreateTime
                              ,[UpdateTime] = @UpdateTime
                              ,[IsDelete] = @IsDelete
                              ,[bak] =@bak
                              ,[Operator] =@Operator
                         WHERE SoilOrderID=@SoilOrderID and IsDelete!=1";
            using (DapperHelper dapper = DBContext.GetDapper())
            {
                isOk = dapper.Execute(sqlUpdate, dto);
            }

            return isOk;
        }
        public bool Del(SoilOrderDto dto)
        {
            // Unlike Update, this has no IsDelete condition, so the flag is written whatever its
            // current value. The row is hidden from reads only if dto.IsDelete is 1.
            bool isOk = true;
            string sqlUpdate = @"UPDATE [T_SoilOrder]
                           SET 
                              [UpdateTime] = @UpdateTime
                              ,[IsDelete] = @IsDelete
                              ,[Operator] =@Operator
                         WHERE SoilOrderID=@SoilOrderID";
            using (DapperHelper dapper = DBContext.GetDapper())
            {
                isOk = dapper.Execute(sqlUpdate, dto);
            }

            return isOk;

        }
        #endregion

    }
}
