/*
 * Abstract base for classes that hold the SQL text of one table: its key column, database and
 * table names, and its select-all, select-one, delete, insert and update statements, all exposed
 * as virtual properties. A derived class either assigns the protected setters in its constructor
 * or overrides the getters to return fixed text. Two static batches read county-level data across
 * several tables by a single @Id.
 */
using System;

namespace GrassPlantInfo.DAL.SQLString
{
    /// <summary>
    /// SQL语句基类，定义每个实体对象常用SQL语句的标准格式
    /// </summary>
    public abstract class BaseSQL
    {
        /// <summary>
        /// 主键名称
        /// </summary>
        public virtual string KeyName { get; protected set; }
        /// <summary>
        /// 数据库名称
        /// </summary>
        public virtual string DataBaseName { get; protected set; }
        /// <summary>
        /// 数据表名
        /// </summary>
        public virtual string TableName { get; protected set; }
        /// <summary>
        /// 查询所有
        /// </summary>
        public virtual string Query { get; protected set; }
        /// <summary>
        /// 查询单行
        /// </summary>
        public virtual string QueryOne { get; protected set; }
        /// <summary>
        /// 删除单个实体
        /// </summary>
        public virtual string DeleteEntity { get; protected set; }
        /// <summary>
        /// 插入单个实体
        /// </summary>
        public virtual string InsertEntity { get; protected set; }
        /// <summary>
        /// 修改单个实体
        /// </summary>
        public virtual string UpdateEntity { get; protected set; }

        public static readonly string SQLPart1 = @"SELECT A.[Id]
                  ,[EnumId]
                  ,[Area]
                  ,[Description]
                  ,[CountyId],B.Pid as [Pid],B.Name as [T_Dictionary.Name], B.IntValue as [T_Dictionary.IntValue]
              FROM [GrassPlantInfo].[dbo].[T_PrairieType] A,[GrassPlantInfo].[dbo].[T_Dictionary] B where A.EnumId=B.Id AND [CountyId]=@Id;
                   SELECT A.[Id]
                  ,[EnumId]
                  ,[Area]
                  ,[Description]
                  ,[CountyId],B.Name as [T_Dictionary.Name], B.IntValue as [T_Dictionary.IntValue]
              FROM [GrassPlantInfo].[dbo].[T_QualityGrade] A,[GrassPlantInfo].[dbo].[T_Dictionary] B where A.EnumId=B.Id AND [CountyId]=@Id;
                   SELECT [Id]
                  ,[Type]
                  ,[CityName]                
                  ,[CountyId]
              FROM [GrassPlantInfo].[dbo].[T_OverloadCityList] where [CountyId]=@Id";

        /// <summary>
        /// Returns one county's degradation rows with the dictionary name for each EnumId. The
        /// CountyId test sits in the inner join's ON clause, which for an inner join keeps the same
        /// rows a WHERE would.
        /// </summary>
        public static readonly string SQLPart2 = @"SELECT A.[Id]
                  ,[EnumId]
                  ,[MildArea]
                  ,[ModerateArea]
                  ,[SevereArea]
                  ,[CountyId],B.Name
              FROM [dbo].[T_PrairieDegradation] A inner join [dbo].[T_Dictionary] B on A.EnumId=B.Id AND [CountyId]=@Id";


    }
}
