/*
 * Reads and writes rows of the Biohazard table through Dapper, with each method opening its own
 * DapperHelper from DBContext.GetDapper and disposing it in a using block. Reads skip rows whose
 * IsDelete is 1, and Del only rewrites IsDelete and UpdateTime, so removed records stay in the
 * table. GetList builds a paged query and a matching count query from the same optional filters
 * and binds both to the request object. Add, Update and Del bind every @ parameter by name from
 * the DTO's properties.
 */
using GrassPlantInfo.DataAccess;
using GrassPlantInfo.Contract.DTO.Response;
using GrassPlantInfo.Contract.DTO.Admin;
using GrassPlantInfo.Contract.DTO.Admin.Query;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace GrassPlantInfo.DAL.Admin
{
    public class BiohazardDAL
    {
        /// <summary>
        /// Returns one page of live records plus the total match count, so a grid can show rows and
        /// a page count together. Each filter (BioName, OrderId, FamilyId, GenusId) is added only
        /// when its request string is non-empty. An empty request gives every non-deleted record,
        /// paged.
        /// </summary>
        public PageListResponseBase<BiohazardDto> GetList(BiohazardRequest query)
        {
            StringBuilder builder = new StringBuilder();
            StringBuilder builderCount = new StringBuilder();

            PageListResponseBase<BiohazardDto> model = new PageListResponseBase<BiohazardDto>();
            #region sql
            // ROW_NUMBER numbers matches newest BioId first, and the outer where keeps one page.
            // For pageIndex 3 and pageSize 10 the range is (2*10)+1 = 21 to 30. The joins put the
            // order, family and genus names into the OrderId, FamilyId and GenusId columns, so the
            // DTO gets names in those fields, or null when the left join finds no match. BioName
            // matches by substring.
            builder.AppendFormat(@"select * from
                                (select ROW_NUMBER() over(order by BioId desc ) as Rid
                                , [BioId]
                                ,b.OrderName [OrderId]
                                ,c.FamilyName [FamilyId]
                                ,d.GenusName [GenusId]
                                ,[BioName]
                                ,[BioAlias]
                                ,[BioLatinName]
                                ,[Feature]
                                ,[Habit]
                                ,[Distribution]
                                from [dbo].[Biohazard] a
                                left join [Order] b on a.OrderId=b.OrderId
                                left join Family c on a.FamilyId=c.FamilyId
                                left join Genus d on a.GenusId=d.GenusId 
                                where a.IsDelete<>1 {0} {1} {2} {3}
                                ) t   where rid between (((@pageIndex-1)*@pageSize)+1) and (@pageIndex*@pageSize)"
                                , string.IsNullOrEmpty(query.BioName) ? "" : " and BioName like '%' + @BioName + '%'"
                                , string.IsNullOrEmpty(query.OrderId) ? "" : " and a.OrderId=@OrderId "
                                , string.IsNullOrEmpty(query.FamilyId) ? "" : " and a.FamilyId=@FamilyId "
                                , string.IsNullOrEmpty(query.GenusId) ? "" : " and a.GenusId=@GenusId "
                                );
            // Applies the same four filters as the page query but without joins or paging, so
            // total counts all matches across every page. If a filter is changed in one query and
            // not the other, total and rows will disagree.
            builderCount.AppendFormat(@"select count(1) from [dbo].[Biohazard] a where a.IsDelete<>1 {0} {1} {2} {3}"
                                , string.IsNullOrEmpty(query.BioName) ? "" : " and BioName like '%' + @BioName + '%'"
                                , string.IsNullOrEmpty(query.OrderId) ? "" : " and a.OrderId=@OrderId "
                                , string.IsNullOrEmpty(query.FamilyId) ? "" : " and a.FamilyId=@FamilyId "
                                , string.IsNullOrEmpty(query.GenusId) ? "" : " and a.GenusId=@GenusId ");

            using (DapperHelper dapper = DBContext.GetDapper())
            {
                // The request object supplies both the filter parameters and @pageIndex/@pageSize,
                // so it must carry values for all of them.
                model.rows = dapper.Query<BiohazardDto>(builder.ToString(), query).ToList();
                model.total = dapper.FirstOrDefault<int>(builderCount.ToString(), query);
            }
            #endregion
            return model;
        }
        /// <summary>
        /// Exact-name match that returns only BioID and BioName of live rows. An empty list means
        /// no live record has that name.
        /// </summary>
        public List<BiohazardDto> GetListByName(BiohazardDto dto)
        {
            StringBuilder builder = new StringBuilder();
            List<BiohazardDto> model = new List<BiohazardDto>();
            builder.AppendFormat(@"select   [BioID]
                                    ,[BioName]
                                from [dbo].[Biohazard] 
                                where BioName = @BioName and IsDelete!=1");

            using (DapperHelper dapper = DBContext.GetDapper())
            {
                model = dapper.Query<BiohazardDto>(builder.ToString(), new
                {
                    BioName = dto.BioName
                }).ToList();
            }
            return model;
        }
        /// <summary>
        /// Returns every non-deleted record with all columns and no paging or ordering.
        /// </summary>
        public List<BiohazardDto> GetAll()
        {
            StringBuilder builder = new StringBuilder();
            List<BiohazardDto> model = new List<BiohazardDto>();
            builder.AppendFormat(@"select *
                                from [dbo].[Biohazard] 
                                where IsDelete!=1");

            using (DapperHelper dapper = DBContext.GetDapper())
            {
                model = dapper.Query<BiohazardDto>(builder.ToString(), null).ToList();
            }
            return model;
        }
        /// <summary>
        /// Loads one record by BioId with its family and genus names in the FamilyId and GenusId
        /// fields, while OrderId keeps the stored value. It only matches rows whose IsDelete is
        /// exactly 0.
        /// </summary>
        public BiohazardDto GetByID(BiohazardDto dto)
        {
            StringBuilder builder = new StringBuilder();
            BiohazardDto model = new BiohazardDto();
            builder.AppendFormat(@"select  [BioId]
                              ,a. [OrderId]
                              ,b.FamilyName [FamilyId]
                              ,c.GenusName [GenusId]
                              ,[BioName]
                              ,[BioAlias]
                              ,[BioLatinName]
                              ,[Feature]
                              ,[Habit]
                              ,[Distribution]
                              ,[DistributionMap]
                              ,[FeaturePic]
                              ,a. [CreateTime]
                              ,a.[UpdateTime]
                              ,a. [IsDelete]
                            from [dbo].[Biohazard] a
                            left join  Family b on a.FamilyId = b.FamilyId 
                            left join Genus c on a.GenusId = c.GenusId
                            where a.IsDelete = 0  and  BioId=@BioId");

            using (DapperHelper dapper = DBContext.GetDapper())
            {
                model = dapper.FirstOrDefault<BiohazardDto>(builder.ToString(), new
                {
                    BioId = dto.BioId
                });
            }

            return model;
        }
        /// <summary>
        /// Inserts one record with every column bound from the DTO. CreateTime, UpdateTime and
        /// IsDelete are not defaulted here, so the caller has to set them.
        /// </summary>
        public bool Add(BiohazardDto dto)
        {
            bool bl = true;
            var sql = "INSERT INTO [dbo].[Biohazard]"
                      + "           ([BioName]        "
                      + "           ,[OrderId],[FamilyId],[GenusId],[BioAlias],[BioLatinName],[Feature],[Habit],[Distribution],[DistributionMap],[FeaturePic]"
                      + "           ,[CreateTime]"
                      + "           ,[UpdateTime]"
                      + "           ,[IsDelete])"
                      + "     VALUES"
                      + "           (@BioName"
                      + "           ,@OrderId,@FamilyId,@GenusId,@BioAlias,@BioLatinName,@Feature,@Habit,@Distribution,@DistributionMap,@FeaturePic"
                      + "           ,@CreateTime "
                      + "           ,@UpdateTime "
                      + "           ,@IsDelete)";

            using (DapperHelper dapper = DBContext.GetDapper())
            {
                bl = dapper.Execute(sql, dto);
            }
            return bl;
        }
        /// <summary>
        /// Overwrites every column, including CreateTime and IsDelete, with the DTO's values, so
        /// the caller must fill in the values it wants to keep. Rows already marked deleted are not
        /// matched.
        /// </summary>
        public bool Update(BiohazardDto dto)
        {
            bool bl = true;
            var sql = @"UPDATE [Biohazard]
                           SET [BioName] = @BioName
                              ,[OrderId] = @OrderId,[FamilyId] = @FamilyId,[GenusId] = @GenusId,[BioAlias] = @BioAlias,[BioLatinName] = @BioLatinName
                              ,[Feature] = @Feature,[Habit] = @Habit,[Distribution] = @Distribution,[DistributionMap] = @DistributionMap,[FeaturePic] = @FeaturePic
                              ,[CreateTime] = @CreateTime
                              ,[UpdateTime] = @UpdateTime
                              ,[IsDelete] = @IsDelete
                         WHERE BioId=@BioId and IsDelete!=1";
            using (DapperHelper dapper = DBContext.GetDapper())
            {
                bl = dapper.Execute(sql, dto);
            }
            return bl;
        }
        /// <summary>
        /// Sets IsDelete and UpdateTime from the DTO for the given BioId, without checking whether
        /// the row is already deleted.
        /// </summary>
        public bool Del(BiohazardDto dto)
        {
            bool bl = true;
            var sql = @"UPDATE [Biohazard]
                           SET 
                              [UpdateTime] = @UpdateTime
                              ,[IsDelete] = @IsDelete
                         WHERE BioId=@BioId";
            using (DapperHelper dapper = DBContext.GetDapper())
            {
                bl = dapper.Execute(sql, dto);
            }
            return bl;
        }
    }
}
