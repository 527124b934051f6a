/*
 * Holds the SQL text for T_PrairieDegradation, whose rows split the degraded area for one county
 * and EnumId into mild, moderate and severe parts. Every property overrides its getter with
 * constant text, so the protected setters of the base class are not used. BaseSQL.SQLPart2 reads
 * the same table per county joined to T_Dictionary for names. These statements work on this table
 * alone and address single rows by @Id.
 */
namespace GrassPlantInfo.DAL.SQLString
{
    /// <summary>
    /// 草原退化情况
    /// </summary>
    public sealed class T_PrairieDegradationSQL : BaseSQL
    {
        /// <summary>
        /// 主键名称
        /// </summary>
        public override string KeyName
        {
            get { return "Id"; }
        }
        /// <summary>
        /// 数据库名称
        /// </summary>
        public override string DataBaseName
        {
            get { return "[GrassPlantInfo]"; }
        }
        /// <summary>
        /// 数据表名
        /// </summary>
        public override string TableName
        {
            get { return "[dbo].[T_PrairieDegradation]"; }
        }
        /// <summary>
        /// 查询所有
        /// </summary>
        public override string Query
        {
            get
            {
                // Returns the three area columns side by side with no total. For mild 10, moderate
                // 20 and severe 5, the combined 35 is not part of the result.
                return @"SELECT [Id]
                                  ,[EnumId]
                                  ,[MildArea]
                                  ,[ModerateArea]
                                  ,[SevereArea]
                                  ,[CountyId]
                              FROM [dbo].[T_PrairieDegradation]";
            }
        }
        /// <summary>
        /// 删除单个实体
        /// </summary>
        public override string DeleteEntity
        {
            get { return "DELETE FROM [dbo].[T_PrairieDegradation] WHERE Id=@Id";}
        }
        /// <summary>
        /// 插入单个实体
        /// </summary>
        public override string InsertEntity
        {
            get
            {
                // All three areas are inserted as given, together with EnumId and CountyId; Id is
                // not supplied.
                return @"INSERT INTO [dbo].[T_PrairieDegradation]
                                       ([EnumId]
                                       ,[MildArea]
                                       ,[ModerateArea]
                                       ,[SevereArea]
                                       ,[CountyId])
                                 VALUES
                                       (@EnumId
                                       ,@MildArea
                                       ,@ModerateArea
                                       ,@SevereArea
                                       ,@CountyId)";
            }
        }
        /// <summary>
        /// 修改单个实体
        /// </summary>
        public override string UpdateEntity
        {
            get
            {
                // Overwrites all five data columns, so an update meant to change one area must
                // still carry the other four values.
                return @"UPDATE [dbo].[T_PrairieDegradation]
                                        SET [EnumId] = @EnumId
                                            ,[MildArea] = @MildArea
                                            ,[ModerateArea] = @ModerateArea
                                            ,[SevereArea] = @SevereArea
                                            ,[CountyId] = @CountyId
                                        WHERE Id=@Id";
            }
        }

        /// <summary>
        /// 查询单行
        /// </summary>
        public override string QueryOne
        {
            get { return "SELECT * FROM [dbo].[T_PrairieDegradation] where Id=@Id"; }
        }
    }
}
