/*
 * A generic data access base runs CRUD statements whose SQL text a subclass supplies through
 * GetSqlForModel. A county statistics DAL builds on it and also fills the statistics record's
 * child lists. Each base method opens its own connection and runs one statement with the entity as
 * the parameter object. Any exception becomes a default result: default(TEntity), null, false or
 * 0. LoadAllDataIntoModel loads the parent through GetOne first and only then queries the child
 * tables by the same key.
 */
using GrassPlantInfo.DAL.SQLString;
using GrassPlantInfo.DataAccess;
using GrassPlantInfo.Entity;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace GrassPlantInfo.DAL.GrassStatisticsData
{
    public abstract class BaseDAL<TEntity, TKey>
    {
        /// <summary>
        /// Supplies the statement texts and the name of the key property; subclasses return a new
        /// holder on each access.
        /// </summary>
        protected abstract BaseSQL GetSqlForModel { get; }

        protected DapperHelper GetDapper
        {
            get { return DBContext.GetDapper();  }
        }

        public virtual TEntity GetOne(TKey id)
        {
            try
            {
                using (var db = GetDapper)
                {
                    var sql = GetSqlForModel.QueryOne;
                    // A blank entity carries the key so the query's key parameter can be bound by
                    // property name. If no property is named KeyName, SetValue throws, and the
                    // catch turns that into default.
                    var entity = Activator.CreateInstance<TEntity>();
                    var keyProperty = TypeDescriptor.GetProperties(entity).Cast<PropertyDescriptor>()
                        .FirstOrDefault(p => p.Name == GetSqlForModel.KeyName);
                    keyProperty.SetValue(entity, id);
                    return db.FirstOrDefault<TEntity>(sql, entity);
                }
            }
            catch
            { }
            return default(TEntity);
        }

        public virtual List<TEntity> GetAll()
        {
            try
            {
                using (var db = GetDapper)
                {
                    var sql = GetSqlForModel.Query;
                    return db.Query<TEntity>(sql, null).ToList();
                }
            }
            catch
            { }
            // A failed query gives null while an empty table gives an empty list, so callers can
            // tell the two apart.
            return null;
        }

        public virtual bool InsertEntity(TEntity model)
        {
            try
            {
                using (var db = GetDapper)
                {
                    var sql = GetSqlForModel.InsertEntity;
                    return db.Execute(sql, model);
                }
            }
            catch
            { }
            return false;
        }

        public virtual int InsertEntityAndGetKey(TEntity model)
        {
            int iResult = 0;
            try
            {
                using (var db = GetDapper)
                {
                    // The appended SELECT @@IDENTITY returns the last identity value created in
                    // the session, which becomes the new key; on any error the method returns 0.
                    var sql = GetSqlForModel.InsertEntity + " SELECT @@IDENTITY;";
                    iResult =  db.ExecuteScalar(sql, model);
                    return iResult;
                }
            }
            catch
            { }
            return iResult;
        }

        public virtual bool UpdateEntity(TEntity model)
        {
            try
            {
                using (var db = GetDapper)
                {
                    var sql = GetSqlForModel.UpdateEntity;
                    return db.Execute(sql, model);
                }
            }
            catch
            { }
            return false;
        }

        public virtual bool DeleteEntity(TEntity model)
        {
            try
            {
                using (var db = GetDapper)
                {
                    var sql = GetSqlForModel.DeleteEntity;
                    return db.Execute(sql, model);
                }
            }
            catch
            { }
            return false;
        }

    }

    public class GrassStatisticsDAL : BaseDAL<T_GrassCountyStatistics, int>
    {
        protected override BaseSQL GetSqlForModel { get { return new GrassCountyStatisticsSQL(); } }






        public T_GrassCountyStatistics LoadAllDataIntoModel(int eKey)
        {
            T_GrassCountyStatistics gStatistics = null;

            using (var db = GetDapper)
            {
                var sql1 = BaseSQL.SQLPart1;
                var sql2 = BaseSQL.SQLPart2;
                // GetOne opens its own connection while this one is open; if the record is
                // missing, the method returns null before any child query runs.
                gStatistics = GetOne(eKey);
                if (gStatistics == null)
                    return null;
                // One call on SQLPart1 yields the prairie type, quality grade and overload city
                // rows for the key, returned as Item1 to Item3.
                var childLists = db.Query<T_PrairieType, T_QualityGrade, T_OverloadCityList>(
                    sql1, new { Id = eKey });
                var degradations = db.Query<T_PrairieDegradation>(sql2, new { Id = eKey });

                gStatistics.T_PrairieTypeList = childLists.Item1.ToList();
                gStatistics.T_QualityGradeList = childLists.Item2.ToList();
                gStatistics.T_OverloadCityList = childLists.Item3.ToList();
                gStatistics.T_PrairieDegradationList = degradations.ToList();
            }

            return gStatistics;
        }
    }
}
