/*
 * Holds the SQL text for T_OverloadRateList, whose rows tie an EnumId, a county name, an area and
 * a description to a CountyId. Every property is an overridden getter returning fixed text, so the
 * base setters go unused and no construction step is needed. Statements that address a single row
 * use @Id.
 */
namespace GrassPlantInfo.DAL.SQLString
{
    /// <summary>
    /// 超载率名单
    /// </summary>
    public sealed class T_OverloadRateListSQl : BaseSQL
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
            get { return "[dbo].[T_OverloadRateList]"; }
        }
        /// <summary>
        /// 查询所有
        /// </summary>
        public override string Query
        {
            get
            {
                // Returns every row with its five data columns and no filter or ordering, so row
                // order is whatever the server returns.
                return @"SELECT [Id]
                                  ,[EnumId]
                                  ,[CountyName]
                                  ,[Area]
                                  ,[Description]
                                  ,[CountyId]
                              FROM [dbo].[T_OverloadRateList]";
            }
        }
        /// <summary>
        /// 删除单个实体
        /// </summary>
        public override string DeleteEntity
        {
            get { return "DELETE FROM [dbo].[T_OverloadRateList] WHERE Id=@Id";}
        }
        /// <summary>
        /// 插入单个实体
        /// </summary>
        public override string InsertEntity
        {
            get
            {
                // CountyName is stored next to CountyId, so the parameter object supplies both; Id
                // is not supplied.
                return @"INSERT INTO [dbo].[T_OverloadRateList]
                       ([EnumId]
                       ,[CountyName]
                       ,[Area]
                       ,[Description]
                       ,[CountyId])
                 VALUES
                       (@EnumId
                       ,@CountyName
                       ,@Area
                       ,@Description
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
                // Overwrites all five data columns of the row matching @Id, so changing one field
                // still needs the other four values in the parameter object.
                return @"UPDATE [dbo].[T_OverloadRateList]
                                       SET [EnumId] = @EnumId
                                          ,[CountyName] = @CountyName
                                          ,[Area] = @Area
                                          ,[Description] = @Description
                                          ,[CountyId] = @CountyId
                                     WHERE Id=@Id";
            }
        }

        /// <summary>
        /// 查询单行
        /// </summary>
        public override string QueryOne
        {
            get { return "SELECT * FROM [dbo].[T_OverloadRateList] where Id=@Id"; }
        }
    }
}
