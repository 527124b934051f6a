/*
 * Holds the SQL text for T_GrassCountyStatistics, which stores per-county grassland area figures,
 * vegetation coverage, herd numbers and three overload values. The constructor assigns the list,
 * delete, insert and update statements through the base class's protected setters, while the
 * single-row query comes from an overriding getter. The key here is StatisticsId rather than Id,
 * and every @ name in these statements must be matched by a member of the parameter object the
 * caller passes.
 */
using System;

namespace GrassPlantInfo.DAL.SQLString
{
    /// <summary>
    ///T_GrassCountyStatistics管理表， 县级单位草原情况统计
    /// </summary>
    public sealed class GrassCountyStatisticsSQL : BaseSQL
    {
        public GrassCountyStatisticsSQL()
        {
            // KeyName names the same column that the delete, update and single-row statements use
            // in their WHERE clause.
            this.KeyName = "StatisticsId";
            this.DataBaseName = "[GrassPlantInfo]";
            this.TableName = "[dbo].[T_GrassCountyStatistics]";

            // Returns every row and column with no filter or ordering.
            this.Query = "SELECT * FROM [dbo].[T_GrassCountyStatistics]";
            this.DeleteEntity = "DELETE FROM [dbo].[T_GrassCountyStatistics] WHERE StatisticsId=@StatisticsId";
            // CreateDate is not a parameter: the server sets it with getdate() at insert time,
            // while CreateUser must come from the caller. StatisticsId, LastModifyUser,
            // LastModifyDate and Version are not in the column list, so the insert does not set
            // them.
            this.InsertEntity = @"INSERT INTO [dbo].[T_GrassCountyStatistics]
                                                    ([TotalArea],[StateOwnedArea],[CollectiveArea],[VegetationCoverage],[ContractArea],[ContractStateArea],
                                                    [ContractCollectiveArea],[ImmovableArea],[NaturalArea],[StateRanchArea],[ReformedArea],[ToCollectiveArea],
                                                    [NoticedArea],[CompleteNotNoticeArea],[EcologicalRedLineArea],[VariousProtectedArea],[ProhibitedZoneArea],
                                                    [RestrictedDevelopArea],[KeyDevelopArea],[optimizeDevelopArea],[LivestockHerdsNumber],[CreateUser],[CreateDate],[OverloadLittle],[OverloadMiddle],[OverloadGreat])
                                                    VALUES
                                                    (@TotalArea,@StateOwnedArea,@CollectiveArea,@VegetationCoverage,@ContractArea,@ContractStateArea,
                                                    @ContractCollectiveArea,@ImmovableArea,@NaturalArea,@StateRanchArea,@ReformedArea,@ToCollectiveArea,
                                                    @NoticedArea,@CompleteNotNoticeArea,@EcologicalRedLineArea,@VariousProtectedArea,@ProhibitedZoneArea,
                                                    @RestrictedDevelopArea,@KeyDevelopArea,@optimizeDevelopArea,@LivestockHerdsNumber,@CreateUser,getdate(),@OverloadLittle,@OverloadMiddle,@OverloadGreat)";
            // Sets LastModifyDate with getdate() and leaves CreateUser and CreateDate as they
            // were. Version counts updates: isNull treats a missing value as 0, so a row with
            // Version NULL becomes 1 and a row at 4 becomes 5. The table name here carries the
            // database prefix, unlike the other statements in this class.
            this.UpdateEntity = @"UPDATE [GrassPlantInfo].[dbo].[T_GrassCountyStatistics]
                                                       SET [TotalArea] = @TotalArea
                                                          ,[StateOwnedArea] = @StateOwnedArea
                                                          ,[CollectiveArea] = @CollectiveArea
                                                          ,[VegetationCoverage] = @VegetationCoverage
                                                          ,[ContractArea] = @ContractArea
                                                          ,[ContractStateArea] = @ContractStateArea
                                                          ,[ContractCollectiveArea] = @ContractCollectiveArea
                                                          ,[ImmovableArea] = @ImmovableArea
                                                          ,[NaturalArea] = @NaturalArea
                                                          ,[StateRanchArea] = @StateRanchArea
                                                          ,[ReformedArea] = @ReformedArea
                                                          ,[ToCollectiveArea] = @ToCollectiveArea
                                                          ,[NoticedArea] = @NoticedArea
                                                          ,[CompleteNotNoticeArea] = @CompleteNotNoticeArea
                                                          ,[EcologicalRedLineArea] = @EcologicalRedLineArea
                                                          ,[VariousProtectedArea] = @VariousProtectedArea
                                                          ,[ProhibitedZoneArea] = @ProhibitedZoneArea
                                                          ,[RestrictedDevelopArea] = @RestrictedDevelopArea
                                                          ,[KeyDevelopArea] = @KeyDevelopArea
                                                          ,[optimizeDevelopArea] = @optimizeDevelopArea
                                                          ,[LivestockHerdsNumber] = @LivestockHerdsNumber
                                                          ,[LastModifyUser] = @LastModifyUser
                                                          ,[LastModifyDate]= getdate()
                                                          ,[OverloadLittle] = @OverloadLittle
                                                          ,[OverloadMiddle] = @OverloadMiddle
                                                          ,[OverloadGreat] = @OverloadGreat
                                                          ,[Version] = isNull([Version],0)+1
                                                     WHERE StatisticsId=@StatisticsId";
        }

        public override string QueryOne
        {
            get { return "SELECT * FROM [dbo].[T_GrassCountyStatistics] where StatisticsId=@StatisticsId"; }
        }
    }
}
