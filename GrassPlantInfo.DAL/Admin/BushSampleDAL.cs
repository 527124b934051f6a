/*
 * Reads and writes rows of the T_BushSample table through the context returned by
 * DBContext.GetDapper, opening a fresh context in a using block for each call. GetList builds a
 * filtered, paged query plus a matching count, the add and edit methods bind each column to the
 * same-named property of a BushSampleDto, and the remaining methods look up or remove one row by
 * its Id. No state is kept between calls, so the methods can be called in any order.
 */
using GrassPlantInfo.Contract.DTO.Admin;
using GrassPlantInfo.Contract.DTO.Response;
using GrassPlantInfo.Model.DTO.Admin.Query;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using GrassPlantInfo.DataAccess;
namespace GrassPlantInfo.DAL.Admin
{
    public class BushSampleDAL
    {
        /// <summary>
        /// Returns one page of bush samples, highest Id first, together with the number of all rows
        /// that pass the same filters, so the caller can work out how many pages exist.
        /// </summary>
        public PageListResponseBase<BushSampleDto> GetList(BushSampleRequest query)
        {
            var sql = new StringBuilder();
            var sqlCount = new StringBuilder();
            var response = new PageListResponseBase<BushSampleDto>();

            // ROW_NUMBER numbers the filtered rows by descending Id, and the outer filter keeps
            // Rid from (pageIndex-1)*pageSize+1 to pageIndex*pageSize; for pageIndex 3 and
            // pageSize 10 that is rows 21 to 30. A null or empty SamplePlotName or Year adds no
            // clause. A name matches as a substring through LIKE, while Year must match exactly.
            sql.AppendFormat(" select * from\r\n                                                 (select ROW_NUMBER() over(order by Id desc) as Rid\r\n                                                     ,*\r\n                                                    from [dbo].[T_BushSample] \r\n                                                    where 1=1  {0} {1}\r\n	                                              ) t\r\n	                                             where rid between (((@pageIndex-1)*@pageSize)+1) and (@pageIndex*@pageSize)", string.IsNullOrEmpty(query.SamplePlotName) ? "" : " and SamplePlotName like '%'+@SamplePlotName+'%'", string.IsNullOrEmpty(query.Year) ? "" : " and Year = @Year");
            // The count repeats the same two optional clauses without the Rid window, so total
            // counts every matching row; the clauses must stay in step with the page query or
            // total and rows will disagree.
            sqlCount.AppendFormat(" select count(1)  from [dbo].[T_BushSample] where 1=1    {0} {1} ", string.IsNullOrEmpty(query.SamplePlotName) ? "" : " and SamplePlotName like '%'+@SamplePlotName+'%'", string.IsNullOrEmpty(query.Year) ? "" : " and Year = @Year");
            using (var ctx = DBContext.GetDapper())
            {
                // Both queries take their parameters from the query object itself, which supplies
                // @pageIndex, @pageSize, @SamplePlotName and @Year by matching property names.
                response.rows = ctx.Query<BushSampleDto>(sql.ToString(), query).ToList();
                response.total = ctx.FirstOrDefault<int>(sqlCount.ToString(), query);
            }

            return response;
        }

        /// <summary>
        /// 新增丛状地上草本数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool AddBushData(BushSampleDto data)
        {
            // Each @name in the values list is read from the same-named property of data, in the
            // same order as the column list, so a column added on one side needs its parameter on
            // the other. Id is not supplied, so the database assigns it.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into T_BushSample(");
            strSql.Append("   [SamplePlotName]\r\n                          ,[TotalGrassFreshWeight]\r\n                          ,[TotalGrassDryWeight]\r\n                          ,[GrassFreshWeight]\r\n                          ,[GrassDryWeight]\r\n                          ,[AverageGrassFreshWeight]\r\n                          ,[AverageGrassDryWeight]\r\n                          ,[EdibleGrassFreshWeight]\r\n                          ,[EdibleGrassDryWeight]\r\n                          ,[BushGrassAmount]\r\n                          ,[BushAverageHeight]\r\n                          ,[AverageHeight]\r\n                          ,[CoverageFraction]\r\n                          ,[CoverageArea]\r\n                          ,[Longitude]\r\n                          ,[Latitude]\r\n                          ,[Altitude]\r\n                          ,[SamplePlotID]\r\n                          ,[Year])");
            strSql.Append(" values (");
            strSql.Append("   @SamplePlotName\r\n                          ,@TotalGrassFreshWeight\r\n                          ,@TotalGrassDryWeight\r\n                          ,@GrassFreshWeight\r\n                          ,@GrassDryWeight\r\n                          ,@AverageGrassFreshWeight\r\n                          ,@AverageGrassDryWeight\r\n                          ,@EdibleGrassFreshWeight\r\n                          ,@EdibleGrassDryWeight\r\n                          ,@BushGrassAmount\r\n                          ,@BushAverageHeight\r\n                          ,@AverageHeight\r\n                          ,@CoverageFraction\r\n                          ,@CoverageArea\r\n                          ,@Longitude\r\n                          ,@Latitude\r\n                          ,@Altitude\r\n                          ,@SamplePlotID\r\n                          ,@Year)");

            bool result = false;
            using (var ctx = DBContext.GetDapper())
            {
                result = ctx.Execute(strSql.ToString(), data);
            }

            return result;
        }


        /// <summary>
        /// 编辑丛状地上草本数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool EditBushData(BushSampleDto data)
        {
            // Overwrites every listed column of the row whose Id equals data.Id. SamplePlotID is
            // not in the SET list, so a sample keeps the plot it was inserted with.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update  T_BushSample set ");
            strSql.Append("   [SamplePlotName]=@SamplePlotName\r\n                          ,[TotalGrassFreshWeight]=@TotalGrassFreshWeight\r\n                          ,[TotalGrassDryWeight]=@TotalGrassDryWeight\r\n                          ,[GrassFreshWeight]=@GrassFreshWeight\r\n                          ,[GrassDryWeight]=@GrassDryWeight\r\n                          ,[AverageGrassFreshWeight]=@AverageGrassFreshWeight\r\n                          ,[AverageGrassDryWeight]=@AverageGrassDryWeight\r\n                          ,[EdibleGrassFreshWeight]=@EdibleGrassFreshWeight\r\n                          ,[EdibleGrassDryWeight]=@EdibleGrassDryWeight\r\n                          ,[BushGrassAmount]=@BushGrassAmount\r\n                          ,[BushAverageHeight]=@BushAverageHeight\r\n                          ,[AverageHeight]=@AverageHeight\r\n                          ,[CoverageFraction]=@CoverageFraction\r\n                          ,[CoverageArea]=@CoverageArea\r\n                          ,[Longitude]=@Longitude\r\n                          ,[Latitude]=@Latitude\r\n                          ,[Altitude]=@Altitude\r\n                          ,[Year]= @Year ");
            strSql.Append(" where Id = @Id ");

            bool result = false;
            using (var ctx = DBContext.GetDapper())
            {
                result = ctx.Execute(strSql.ToString(), data);
            }

            return result;
        }

        /// <summary>
        /// 根据ID查询丛状草本数据
        /// </summary>
        /// <param name="bushSampleDto"></param>
        /// <returns></returns>
        public BushSampleDto GetBushSample(BushSampleDto bushSampleDto)
        {
            var strSql = new StringBuilder();
            strSql.AppendFormat("select * from T_BushSample where id={0}", bushSampleDto.Id);
            using (var ctx = DBContext.GetDapper())
            {
                // Maps the first row for this Id onto BushSampleDto by column name; no parameter
                // object is passed because the Id is already part of the SQL text.
                return ctx.FirstOrDefault<BushSampleDto>(strSql.ToString());
            }
        }

        /// <summary>
        /// 根据ID查询丛状草本
        /// </summary>
        /// <param name="Bush"></param>
        /// <returns></returns>
        public List<BushSampleDto> GetByID(BushSampleDto Bush)
        {
            StringBuilder strSql = new StringBuilder();
            // Only a constant is selected, so the returned objects carry no column values; the
            // number of items shows whether a row with this Id exists.
            strSql.AppendFormat("select 1 from T_BushSample where id={0}", Bush.Id);
            using (var ctx = DBContext.GetDapper())
            {
                return ctx.Query<BushSampleDto>(strSql.ToString()) as List<BushSampleDto>;
            }
        }

        /// <summary>
        /// Removes the row outright, matching on dto.ID. Unlike FamilyDAL.Del, no flag is left for
        /// later reads to filter out.
        /// </summary>
        public bool Del(BushSampleDto dto)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  T_BushSample where  ID = @ID  ");
            bool result = false;
            using (var ctx = DBContext.GetDapper())
            {
                result = ctx.Execute(strSql.ToString(), dto);
            }
            return result;
        }
    }
}
