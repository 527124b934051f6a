/*
 * Pages soil sample records from the SoilSample table, and adds, edits, reads and removes bush
 * sample rows in T_BushSample, all mapped onto SoilSampleDto. Each method builds its SQL text,
 * opens a DapperHelper from DBContext.GetDapper inside a using block and binds @ parameters by
 * name from a DTO or an anonymous object. The listing and the plot-name lookup read SoilSample,
 * while the writes and the Id lookups use T_BushSample, and Del removes rows outright instead of
 * marking them.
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
    public class SoilSampleDAL
    {
        /// <summary>
        /// Returns one page ordered by Id descending plus the total count of matches. ROW_NUMBER
        /// numbers the rows and the outer filter keeps Rid from (pageIndex-1)*pageSize+1 to
        /// pageIndex*pageSize, so pageIndex 2 with pageSize 15 yields rows 16 through 30.
        /// </summary>
        public PageListResponseBase<SoilSampleDto> GetList(SoilSampleRequest query)
        {
            StringBuilder sb = new StringBuilder();
            StringBuilder sbCount = new StringBuilder();
            PageListResponseBase<SoilSampleDto> response = new PageListResponseBase<SoilSampleDto>();
            // {0} adds a substring match on SamplePlotName and {1} an exact Year match, each only
            // when that request value is non-empty; with both empty, every row is paged.
            sb.AppendFormat(@" select * from
                                                 (select ROW_NUMBER() over(order by Id desc) as Rid
                                                     ,*
                                                    from [dbo].[SoilSample] 
                                                    where 1=1  {0} {1}
	                                              ) t
	                                             where rid between (((@pageIndex-1)*@pageSize)+1) and (@pageIndex*@pageSize)", string.IsNullOrEmpty(query.SamplePlotName) ? "" : " and SamplePlotName like '%'+@SamplePlotName+'%'", string.IsNullOrEmpty(query.Year) ? "" : " and Year = @Year");
            // Uses the same two filter fragments without paging, so total describes the set the
            // page is drawn from; keep both queries in step.
            sbCount.AppendFormat(@" select count(1)  from [dbo].[SoilSample] where 1=1    {0} {1} ", string.IsNullOrEmpty(query.SamplePlotName) ? "" : " and SamplePlotName like '%'+@SamplePlotName+'%'", string.IsNullOrEmpty(query.Year) ? "" : " and Year = @Year");
           
            using (DapperHelper dp = DBContext.GetDapper())
            {
                response.rows = dp.Query<SoilSampleDto>(sb.ToString(), query).ToList();
                response.total = dp.FirstOrDefault<int>(sbCount.ToString(), query);
            }
            
            return response;
        }
        /// <summary>
        /// Inserts one bush sample with all nineteen listed columns taken from the DTO by name; Id
        /// is not in the column list, so the insert supplies none.
        /// </summary>
        public bool AddBushData(SoilSampleDto data)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into T_BushSample(");
            strSql.Append(@"   [SamplePlotName]
                          ,[TotalGrassFreshWeight]
                          ,[TotalGrassDryWeight]
                          ,[GrassFreshWeight]
                          ,[GrassDryWeight]
                          ,[AverageGrassFreshWeight]
                          ,[AverageGrassDryWeight]
                          ,[EdibleGrassFreshWeight]
                          ,[EdibleGrassDryWeight]
                          ,[BushGrassAmount]
                          ,[BushAverageHeight]
                          ,[AverageHeight]
                          ,[CoverageFraction]
                          ,[CoverageArea]
                          ,[Longitude]
                          ,[Latitude]
                          ,[Altitude]
                          ,[SamplePlotID]
                          ,[Year])");
            // Values must follow the column list above in the same order, because SQL pairs
            // columns and values by position.
            strSql.Append(" values (");
            strSql.Append(@"   @SamplePlotName
                          ,@TotalGrassFreshWeight
                          ,@TotalGrassDryWeight
                          ,@GrassFreshWeight
                          ,@GrassDryWeight
                          ,@AverageGrassFreshWeight
                          ,@AverageGrassDryWeight
                          ,@EdibleGrassFreshWeight
                          ,@EdibleGrassDryWeight
                          ,@BushGrassAmount
                          ,@BushAverageHeight
                          ,@AverageHeight
                          ,@CoverageFraction
                          ,@CoverageArea
                          ,@Longitude
                          ,@Latitude
                          ,@Altitude
                          ,@SamplePlotID
                          ,@Year)");
            bool isOk = false;
            using (DapperHelper dp = DBContext.GetDapper())
            {
                  isOk = dp.Execute(strSql.ToString(), data);
            }
            return isOk;
        }

        /// <summary>
        /// Rewrites the measured values of the row whose Id equals data.Id. SamplePlotID is not in
        /// the SET list, so the plot link written at insert is kept, and an Id matching no row
        /// changes nothing.
        /// </summary>
        public bool EditBushData(SoilSampleDto data)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update  T_BushSample set ");
            strSql.Append(@"   [SamplePlotName]=@SamplePlotName
                          ,[TotalGrassFreshWeight]=@TotalGrassFreshWeight
                          ,[TotalGrassDryWeight]=@TotalGrassDryWeight
                          ,[GrassFreshWeight]=@GrassFreshWeight
                          ,[GrassDryWeight]=@GrassDryWeight
                          ,[AverageGrassFreshWeight]=@AverageGrassFreshWeight
                          ,[AverageGrassDryWeight]=@AverageGrassDryWeight
                          ,[EdibleGrassFreshWeight]=@EdibleGrassFreshWeight
                          ,[EdibleGrassDryWeight]=@EdibleGrassDryWeight
                          ,[BushGrassAmount]=@BushGrassAmount
                          ,[BushAverageHeight]=@BushAverageHeight
                          ,[AverageHeight]=@AverageHeight
                          ,[CoverageFraction]=@CoverageFraction
                          ,[CoverageArea]=@CoverageArea
                          ,[Longitude]=@Longitude
                          ,[Latitude]=@Latitude
                          ,[Altitude]=@Altitude
                          ,[Year]= @Year ");
            strSql.Append(" where Id = @Id ");
            bool isOk = false;
            using (DapperHelper dp = DBContext.GetDapper())
            {
                isOk = dp.Execute(strSql.ToString(), data);
            }
            return isOk;
        }

        /// <summary>
        /// Returns straight from inside the using block, so the helper is disposed after the
        /// single-row read completes.
        /// </summary>
        public SoilSampleDto GetBushSample(SoilSampleDto SoilSampleDto)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select * from T_BushSample where id=@Id");

            using (DapperHelper dp = DBContext.GetDapper())
            {
                return dp.FirstOrDefault<SoilSampleDto>(sb.ToString(), new { Id = SoilSampleDto.Id });
            }
        }

        /// <summary>
        /// Selects the constant 1 rather than columns, so rows mapped from it carry no sample
        /// values; only their number reflects whether the Id exists.
        /// </summary>
        public List<SoilSampleDto> GetByID(SoilSampleDto Bush)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select 1 from T_BushSample where id=@Id");
            using (DapperHelper dp = DBContext.GetDapper())
            {
                return dp.Query<SoilSampleDto>(sb.ToString(), new { Id = Bush.Id }) as List<SoilSampleDto>;
            }
        }
        /// <summary>
        /// Reads SoilSample, not T_BushSample, and takes exact SamplePlotName matches, which may be
        /// several rows.
        /// </summary>
        public List<SoilSampleDto> GetByID(string SamplePlotName)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select * from [SoilSample]  where SamplePlotName=@SamplePlotName");
            using (DapperHelper dp = DBContext.GetDapper())
            {
                return dp.Query<SoilSampleDto>(sb.ToString(), new { SamplePlotName = SamplePlotName }) as List<SoilSampleDto>;
            }
        }

        /// <summary>
        /// Physically deletes the bush sample row with the dto's ID; the table has no IsDelete
        /// marking here, so the row cannot be brought back through this class.
        /// </summary>
        public bool Del(SoilSampleDto dto)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("delete  T_BushSample where  ID = @ID  ");
            bool isOk = false;
            using (DapperHelper dp = DBContext.GetDapper())
            {
                isOk = dp.Execute(sb.ToString(), dto);
            }
            return isOk;
        }
    }

}
