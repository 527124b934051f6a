/*
 * Serves the T_ModelData table and the sample plots it refers to. GetList pages and filters model
 * rows the same way the bush sample list does. The add and edit methods bind each column to the
 * same-named property of a T_ModelData entity, and the ID lookups and the delete act on one row.
 * Two further readers pull from T_SamplePlot: one returns a plot by its SamplePlotID, the other a
 * list holding only SamplePlotID and Number. Each call opens and disposes its own context from
 * DBContext.GetDapper.
 */
using GrassPlantInfo.Contract.DTO.Admin;
using GrassPlantInfo.Contract.DTO.Response;
using GrassPlantInfo.DataAccess;
using GrassPlantInfo.Entity;
using GrassPlantInfo.Model.DTO.Admin.Query;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace GrassPlantInfo.DAL.Admin
{
    public class ModelDataDAL
    {
        /// <summary>
        /// 分页查询
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public PageListResponseBase<ModelDataDto> GetList(ModelDataRequest query)
        {
            StringBuilder sql = new StringBuilder();
            StringBuilder sqlCount = new StringBuilder();

            PageListResponseBase<ModelDataDto> response = new PageListResponseBase<ModelDataDto>();

            // Rid numbers the filtered rows by descending Id. pageIndex 1 with pageSize 15 keeps
            // Rid 1 to 15, and pageIndex 4 keeps Rid 46 to 60. A null or empty SamplePlotName or
            // Year leaves its clause out; the name matches as a substring and Year matches
            // exactly.
            sql.AppendFormat(@" select * from
                                                 (select ROW_NUMBER() over(order by Id desc) as Rid
                                                     ,*
                                                    from [dbo].[T_ModelData] 
                                                    where 1=1  {0} {1}
	                                              ) t
	                                             where rid between (((@pageIndex-1)*@pageSize)+1) and (@pageIndex*@pageSize)",
                                                      string.IsNullOrEmpty(query.SamplePlotName) ? "" : " and SamplePlotName like '%'+@SamplePlotName+'%'",
                                                      string.IsNullOrEmpty(query.Year) ? "" : " and Year = @Year");
            // Counts the rows that pass the same two optional clauses, without the Rid window, so
            // total is the full match count rather than the size of one page.
            sqlCount.AppendFormat(" select count(1)  from [dbo].[T_ModelData] where 1=1    {0} {1} ",
                                                      string.IsNullOrEmpty(query.SamplePlotName) ? "" : " and SamplePlotName like '%'+@SamplePlotName+'%'",
                                                      string.IsNullOrEmpty(query.Year) ? "" : " and Year = @Year");
            using (var ctx = DBContext.GetDapper())
            {
                try
                {
                    // query supplies @pageIndex, @pageSize, @SamplePlotName and @Year by property
                    // name. The catch rethrows unchanged, so any database error still reaches the
                    // caller.
                    response.rows = ctx.Query<ModelDataDto>(sql.ToString(), query).ToList();
                    response.total = ctx.FirstOrDefault<int>(sqlCount.ToString(), query);
                }
                catch (Exception)
                {
                    throw;
                }
            }

            return response;
        }

        /// <summary>
        /// 查询样地
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public T_SamplePlot GetSingle(string Id)
        {
            T_SamplePlot samplePlot = new T_SamplePlot();
            string sql = "select * from T_SamplePlot where SamplePlotID=@SamplePlotID";

            using (var ctx = DBContext.GetDapper())
            {
                // The id is bound as a parameter. samplePlot is null when no plot has this SamplePlotID,
                // even though it starts out as a new instance.
                samplePlot = ctx.FirstOrDefault<T_SamplePlot>(sql, new { SamplePlotID = Id });
            }

            return samplePlot;
        }

        /// <summary>
        /// 查询样地列表
        /// </summary>
        /// <returns></returns>
        public List<T_SamplePlot> GetSamplePlotList()
        {
            IEnumerable<T_SamplePlot> list = new List<T_SamplePlot>();
            // Only SamplePlotID and Number are selected, so every other T_SamplePlot property in
            // the returned items keeps its default value.
            var sql = "select [SamplePlotID] ,[Number] from T_SamplePlot";
            using (var ctx = DBContext.GetDapper())
            {
                list = ctx.Query<T_SamplePlot>(sql);
            }
            return list as List<T_SamplePlot>;
        }

        /// <summary>
        /// 新增模型数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool AddModelData(T_ModelData data)
        {
            // The column list and the values list run in the same order, and each @name is read
            // from the same-named property of data. This includes the NonEdibleGrassAmout and
            // PlantAmout spellings, which must match the entity's properties. ID is left out, so
            // the database assigns it.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into T_ModelData(");
            strSql.Append("   [SamplePlotName]\r\n                          ,[Longitude]\r\n                          ,[Latitude]\r\n                          ,[Altitude]\r\n                          ,[TotalGrassFreshWeight]\r\n                          ,[TotalGrassDryWeight]\r\n                          ,[EdibleGrassFreshWeight]\r\n                          ,[EdibleGrassDryWeight]\r\n                          ,[NonEdibleGrassAmout]\r\n                          ,[PlantAmout]\r\n                          ,[BushAverageHeight]\r\n                          ,[AverageHeight]\r\n                          ,[CoverageFraction]\r\n                          ,[SamplePlotArea]\r\n                          ,[SamplePlotID]\r\n                          ,[Year])");
            strSql.Append(" values (");
            strSql.Append("   @SamplePlotName\r\n                          ,@Longitude\r\n                          ,@Latitude\r\n                          ,@Altitude\r\n                          ,@TotalGrassFreshWeight\r\n                          ,@TotalGrassDryWeight\r\n                          ,@EdibleGrassFreshWeight\r\n                          ,@EdibleGrassDryWeight\r\n                          ,@NonEdibleGrassAmout\r\n                          ,@PlantAmout\r\n                          ,@BushAverageHeight\r\n                          ,@AverageHeight\r\n                          ,@CoverageFraction\r\n                          ,@SamplePlotArea\r\n                          ,@SamplePlotID\r\n                          ,@Year)");
            bool result = false;
            using (var ctx = DBContext.GetDapper())
            {
                result = ctx.Execute(strSql.ToString(), data);
            }

            return result;
        }

        /// <summary>
        /// 编辑模型数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool EditModelData(T_ModelData data)
        {
            // Overwrites every listed column, SamplePlotID included, of the row whose ID equals
            // data.ID. Unlike the bush sample edit, this lets a model row move to another plot.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update  T_ModelData set ");
            strSql.Append("   [SamplePlotName] = @SamplePlotName\r\n                          ,[Longitude] =@Longitude\r\n                          ,[Latitude] =@Latitude\r\n                          ,[Altitude]=@Altitude\r\n                          ,[TotalGrassFreshWeight]=@TotalGrassFreshWeight\r\n                          ,[TotalGrassDryWeight]=@TotalGrassDryWeight\r\n                          ,[EdibleGrassFreshWeight]=@EdibleGrassFreshWeight\r\n                          ,[EdibleGrassDryWeight]=@EdibleGrassDryWeight\r\n                          ,[NonEdibleGrassAmout]=@NonEdibleGrassAmout\r\n                          ,[PlantAmout]=@PlantAmout\r\n                          ,[BushAverageHeight]=@BushAverageHeight\r\n                          ,[AverageHeight]=@AverageHeight\r\n                          ,[CoverageFraction]=@CoverageFraction\r\n                          ,[SamplePlotArea]=@SamplePlotArea\r\n                          ,[SamplePlotID]=@SamplePlotID\r\n                          ,[Year] = @Year ");
            strSql.Append(" where ID = @ID ");

            bool result = false;
            using (var ctx = DBContext.GetDapper())
            {
                result = ctx.Execute(strSql.ToString(), data);
            }

            return result;
        }

        /// <summary>
        /// 根据ID查询模型数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public List<T_ModelData> GetModelData(T_ModelData data)
        {
            StringBuilder strSql = new StringBuilder();
            // Selects a constant rather than columns, so the returned entities hold no data; only
            // the number of items shows whether a row with data.ID exists.
            strSql.AppendFormat("select 1 from T_ModelData where id={0}", data.ID);
            using (var ctx = DBContext.GetDapper())
            {
                return ctx.Query<T_ModelData>(strSql.ToString()) as List<T_ModelData>;
            }
        }

        /// <summary>
        /// 根据ID查询模型数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public ModelDataDto GetModelDataByID(ModelDataDto data)
        {
            StringBuilder strSql = new StringBuilder();
            // Reads the full row for data.ID and maps it onto ModelDataDto by column name.
            strSql.AppendFormat("select * from T_ModelData where id={0}", data.ID);
            using (var ctx = DBContext.GetDapper())
            {
                return ctx.FirstOrDefault<ModelDataDto>(strSql.ToString());
            }
        }

        /// <summary>
        /// Deletes the row with dto.ID outright. No flag is kept, unlike the soft delete used for
        /// families.
        /// </summary>
        public bool Del(ModelDataDto dto)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  T_ModelData where  ID = @ID  ");
            bool result = false;
            using (var ctx = DBContext.GetDapper())
            {
                result = ctx.Execute(strSql.ToString(), dto);
            }

            return result;
        }
    }
}
