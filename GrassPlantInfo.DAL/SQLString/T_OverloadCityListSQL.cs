/*
 * Holds the SQL text for T_OverloadCityList, whose rows pair a Type and a CityName with a
 * CountyId. Every property overrides its getter to return constant text, so the base class's
 * protected setters are never used and nothing is stored per instance. Statements that address a
 * single row use @Id.
 */
using System;

namespace GrassPlantInfo.DAL.SQLString
{
    /// <summary>
    /// 超载城市名单
    /// </summary>
    public sealed class T_OverloadCityListSQL : BaseSQL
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
            get { return "[dbo].[T_OverloadCityList]"; }
        }
        /// <summary>
        /// 查询所有
        /// </summary>
        public override string Query
        {
            get
            {
                // Names the same four columns as the third SELECT in BaseSQL.SQLPart1, which reads
                // this table filtered by CountyId; this query returns every row with no filter.
                return @"SELECT [Id]
                                  ,[Type]
                                  ,[CityName]                                 
                                  ,[CountyId]
                              FROM [dbo].[T_OverloadCityList]";
            }
        }
        /// <summary>
        /// 删除单个实体
        /// </summary>
        public override string DeleteEntity
        {
            get { return "DELETE FROM [dbo].[T_OverloadCityList] WHERE Id=@Id"; }
        }
        /// <summary>
        /// 插入单个实体
        /// </summary>
        public override string InsertEntity
        {
            get
            {
                // Id is not supplied, so the parameter object needs only Type, CityName and
                // CountyId.
                return @"INSERT INTO [dbo].[T_OverloadCityList]
                                       ([Type]
                                       ,[CityName]                                     
                                       ,[CountyId])
                                 VALUES
                                       (@Type
                                       ,@CityName                                      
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
                // Replaces all three data columns of the row matching @Id, including CountyId, so
                // an update can also move a city to another county.
                return @"UPDATE [dbo].[T_OverloadCityList]
                                       SET [Type] = @Type
                                          ,[CityName] = @CityName                                        
                                          ,[CountyId] = @CountyId
                                     WHERE Id=@Id";
            }
        }

        /// <summary>
        /// 查询单行
        /// </summary>
        public override string QueryOne
        {
            get { return "SELECT * FROM [dbo].[T_OverloadCityList] where Id=@Id"; }
        }
    }
}
