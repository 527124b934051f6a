/*
 * Data access for T_GrassSample, where each row holds one sampling record: plot name and id,
 * coordinates, altitude, grass weights, plant counts, height, coverage, plot area and year. No
 * soft-delete flag is read or written here. List queries return every row, and Del removes the row
 * itself. GetList pages with ROW_NUMBER by Id descending and counts with the same filters. Inserts
 * and updates bind named parameters from GrassSampleDto, and every method opens its own
 * DapperHelper.
 */
using GrassPlantInfo.Contract.DTO.Response;
using GrassPlantInfo.DataAccess;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using GrassPlantInfo.Contract.DTO.Admin;
using GrassPlantInfo.Model.DTO.Admin.Query;

namespace GrassPlantInfo.DAL.Admin
{
    public class GrassSampleDAL
    {
        /// <summary>
        /// Returns one page of samples and the total match count. SamplePlotName is matched by
        /// substring and Year by equality, and each filter is applied only when its request string
        /// is non-empty.
        /// </summary>
        public PageListResponseBase<GrassSampleDto> GetList(GrassSampleRequest query)
        {
            StringBuilder builder = new StringBuilder();
            StringBuilder builderCount = new StringBuilder();

            PageListResponseBase<GrassSampleDto> model = new PageListResponseBase<GrassSampleDto>();
            #region sql
            // where 1=1 lets each optional filter be appended as a plain " and ..." whether or not
            // any other filter is present. For pageIndex 1 and pageSize 15, the page is rows 1 to
            // 15, newest Id first.
            builder.AppendFormat(@" select * from
                                                 (select ROW_NUMBER() over(order by Id desc) as Rid
                                                     ,*
                                                    from [dbo].[T_GrassSample] 
                                                    where 1=1  {0} {1}
	                                              ) t
	                                             where rid between (((@pageIndex-1)*@pageSize)+1) and (@pageIndex*@pageSize)"
                                                    , string.IsNullOrEmpty(query.SamplePlotName) ? "" : " and SamplePlotName like '%' + @SamplePlotName + '%'"
                                                    , string.IsNullOrEmpty(query.Year) ? "" : " and Year = @Year"
                                                    );

            // The count query must repeat exactly the filters of the page query, or total will not
            // match the rows being paged.
            builderCount.AppendFormat(@" select count(1)  from [dbo].[T_GrassSample] where 1=1    {0} {1} "
             , string.IsNullOrEmpty(query.SamplePlotName) ? "" : " and SamplePlotName like '%' + @SamplePlotName + '%'"
                                                    , string.IsNullOrEmpty(query.Year) ? "" : " and Year = @Year");
            using (var dapper = DBContext.GetDapper())
            {
                // The request object supplies SamplePlotName, Year, pageIndex and pageSize, all of
                // which are bound by name.
                model.rows = dapper.Query<GrassSampleDto>(builder.ToString(), query).ToList();
                model.total = dapper.FirstOrDefault<int>(builderCount.ToString(), query);
            }
            #endregion
            return model;
        }
        /// <summary>
        /// Inserts one sample with fifteen columns bound from the DTO. Id is not in the column
        /// list, so this method never sets it.
        /// </summary>
        public bool AddGrassData(GrassSampleDto data)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into T_GrassSample(");
            #region 参数
            builder.Append($@"   [SamplePlotName]
                          ,[Longitude]
                          ,[Latitude]
                          ,[Altitude]
                          ,[TotalGrassFreshWeight]
                          ,[TotalGrassDryWeight]
                          ,[EdibleGrassFreshWeight]
                          ,[EdibleGrassDryWeight]
                          ,[NonEdibleGrassAmout]
                          ,[PlantAmout]
                          ,[AverageHeight]
                          ,[CoverageFraction]
                          ,[SamplePlotArea]
                          ,[SamplePlotID]
                          ,[Year])");
            builder.Append(" values (");
            builder.Append($@"   @SamplePlotName
                          ,@Longitude
                          ,@Latitude
                          ,@Altitude
                          ,@TotalGrassFreshWeight
                          ,@TotalGrassDryWeight
                          ,@EdibleGrassFreshWeight
                          ,@EdibleGrassDryWeight
                          ,@NonEdibleGrassAmout
                          ,@PlantAmout
                          ,@AverageHeight
                          ,@CoverageFraction
                          ,@SamplePlotArea
                          ,@SamplePlotID
                          ,@Year)");
            #endregion
            bool bl = false;
            using (DapperHelper dapper = DBContext.GetDapper())
            {
                bl = dapper.Execute(builder.ToString(), data);
            }
            return bl;

        }

        /// <summary>
        /// Overwrites all fifteen measurement columns of the row whose Id matches data.Id. Any
        /// field left unset on the DTO is written as well.
        /// </summary>
        public bool EditGrassData(GrassSampleDto data)
        {
            StringBuilder builder = new StringBuilder();

            builder.Append("update  T_GrassSample set ");
            #region 参数
            builder.Append($@"   [SamplePlotName] = @SamplePlotName
                          ,[Longitude] =@Longitude
                          ,[Latitude] =@Latitude
                          ,[Altitude]=@Altitude
                          ,[TotalGrassFreshWeight]=@TotalGrassFreshWeight
                          ,[TotalGrassDryWeight]=@TotalGrassDryWeight
                          ,[EdibleGrassFreshWeight]=@EdibleGrassFreshWeight
                          ,[EdibleGrassDryWeight]=@EdibleGrassDryWeight
                          ,[NonEdibleGrassAmout]=@NonEdibleGrassAmout
                          ,[PlantAmout]=@PlantAmout
                          ,[AverageHeight]=@AverageHeight
                          ,[CoverageFraction]=@CoverageFraction
                          ,[SamplePlotArea]=@SamplePlotArea
                          ,[SamplePlotID]=@SamplePlotID
                          ,[Year] = @Year ");
            #endregion
            builder.Append(" where Id = @Id ");

            bool bl = false;
            using (DapperHelper dapper = DBContext.GetDapper())
            {
                bl = dapper.Execute(builder.ToString(), data);
            }
            return bl;
        }

        public List<GrassSampleDto> GetGrassData(GrassSampleDto data)
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendFormat($@"select 1 from T_GrassSample where id={data.Id}"
                                                   );

            using (DapperHelper dapper = DBContext.GetDapper())
            {
                return dapper.Query<GrassSampleDto>(builder.ToString(), null) as List<GrassSampleDto>;
            }
        }

        /// <summary>
        /// Returns the full row whose id equals data.Id.
        /// </summary>
        public GrassSampleDto GetByID(GrassSampleDto data)
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendFormat($@"select * from T_GrassSample where id={data.Id}"
                                                   );

            using (DapperHelper dapper = DBContext.GetDapper())
            {
                return dapper.FirstOrDefault<GrassSampleDto>(builder.ToString(), null);
            }
        }

        /// <summary>
        /// Removes the row outright rather than flagging it, so it cannot be recovered through this
        /// class.
        /// </summary>
        public bool Del(GrassSampleDto dto)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete  T_GrassSample where  ID = @ID  ");
            bool bl = false;
            using (DapperHelper dapper = DBContext.GetDapper())
            {
                bl = dapper.Execute(builder.ToString(), dto);
            }
            return bl;

        }
    }
}
