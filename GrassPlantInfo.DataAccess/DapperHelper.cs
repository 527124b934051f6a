using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Dapper;
using GrassPlantInfo.Utility;

namespace GrassPlantInfo.DataAccess
{
    /// <summary>
    /// Dapper.SqlMapper数据操作类
    /// 使用时，首相实例化DapperHelper
    /// 带事物时：必须先调用BeginTran启动事物
    /// 不带事物时，直接调用Execute
    /// </summary>
    public class DapperHelper : IDisposable
    {
        /// <summary>
        /// Holds the connection created by the first read of DbConnection, or the transaction's
        /// connection after ExecuteWithTran; Dispose closes it.
        /// </summary>
        private IDbConnection dbConnection;
        private IDbTransaction _transaction;
        private bool isTran;

        /// <summary>
        /// 数据库链接池
        /// </summary>
        private IDbConnection DbConnection
        {
            // The first read builds the SqlConnection; later reads share it, and with it the
            // transaction that BeginTran starts.
            get
            {
                if (dbConnection == null && _connectionStr.IsNotNullOrEmpty())
                {
                    dbConnection = new SqlConnection(_connectionStr);
                }
                else if (dbConnection == null)
                {
                    throw new ArgumentNullException("dbConnectionStr");
                }

                // A closed connection (new, or closed by Dispose) is opened again.
                if (dbConnection.State == ConnectionState.Closed)
                {
                    dbConnection.Open();
                }

                return dbConnection;
            }
        }

        private string _connectionStr = string.Empty;
        public DapperHelper(string dbConnectionStr)
        {
            _connectionStr = dbConnectionStr;
        }

        public DapperHelper()
        {
            if (!_connectionStr.IsNotNullOrEmpty())
            {
                throw new ArgumentNullException("dbConnectionStr");
            }
        }

        /// <summary>
        /// 执行Insert、Update、Delete语句
        /// </summary>
        /// <param name="param">sql传入参数（必须为实体或者实体集合）</param>
        /// <param name="sql">执行语句</param>
        /// <returns>执行成功返回true，否则返回false</returns>
        public bool Execute(string sql, object param)
        {
            bool isSuccess = false;
            if (sql.IsNotNullOrEmpty())
            {
                try
                {
                    // Execute returns the affected-row count, so a statement that matches no rows
                    // counts as failure just like an exception does.
                    int result = DbConnection.Execute(sql, param, _transaction);
                    // Example: an UPDATE touching 3 rows gives true, and one touching 0 rows gives
                    // false.
                    isSuccess = result > 0 ? true : false;
                }
                catch
                {
                    isSuccess = false;
                }
            }
            return isSuccess;
        }

        /// <summary>
        /// 执行SQL并返回首行首列（  Insert,返回主键，Update,Delete返回0）
        /// </summary>
        /// <param name="param">传入参数</param>
        /// <param name="sql">sql语句</param>
        /// <returns></returns>
        public int ExecuteScalar(string sql, object param)
        {
            int result;
            if (sql.IsNotNullOrEmpty())
            {
                try
                {
                    // Any exception, including a null or non-numeric first cell, becomes 0, so
                    // callers cannot tell an error from a real 0.
                    result = DbConnection.ExecuteScalar<int>(sql, param, _transaction);
                }
                catch
                {
                    result = 0;
                }
            }
            else
            {
                return 0;
            }
            return result;
        }

        /// <summary>
        /// 执行带事务的SQL列表
        /// </summary>
        /// <param name="sqlList">SQL列表</param>
        /// <param name="paramList">参数列表</param>
        /// <returns></returns>
        public bool ExecuteSqlList(List<string> sqlList, List<object> paramList)
        {
            bool isSuccess = false;
            string sql = "";
            object param = new object();
            // Uses its own connection and transaction and never touches dbConnection, so the whole
            // list commits or rolls back together.
            SqlConnection conn = new SqlConnection(_connectionStr);
            conn.Open();
            IDbTransaction trans = conn.BeginTransaction();
            try
            {
                // paramList is indexed by the sqlList position, so it needs at least as many
                // entries; a shorter list throws inside the try and rolls everything back.
                for (int i = 0; i < sqlList.Count; i++)
                {
                    sql = sqlList[i];
                    param = paramList[i];
                    // Empty entries are skipped; if every entry is empty, the commit still runs
                    // but the method returns false.
                    if (sql.IsNotNullOrEmpty())
                    {
                        conn.Execute(sql, param, trans);
                        isSuccess = true;
                    }
                }
                trans.Commit();
            }
            catch
            {
                // Any failing statement undoes the earlier ones in the list.
                trans.Rollback();
                isSuccess = false;
            }
            finally
            {
                conn.Close();
            }
            return isSuccess;
        }

        /// <summary>
        /// 通过SQLMapper执行分页、逻辑删除、insert、update等操作
        /// </summary>
        /// <param name="storedName"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        public bool ExecuteStored(string storedName, object param)
        {
            bool isSuccess = false;
            if (storedName.IsNotNullOrEmpty())
            {
                try
                {
                    // The affected-row count from a procedure depends on its NOCOUNT setting, so a
                    // successful call can still return false.
                    int result = DbConnection.Execute(storedName, param, _transaction, null, CommandType.StoredProcedure);
                    isSuccess = result > 0 ? true : false;
                }
                catch
                {
                    isSuccess = false;
                }
            }
            return isSuccess;
        }

        /// <summary>
        /// Returns the same DynamicParameters object so callers can read output and return values
        /// from it; a failed call throws, so stale values are never read as a result.
        /// </summary>
        public DynamicParameters ExecuteStored(string storedName, DynamicParameters param)
        {
            if (storedName.IsNotNullOrEmpty())
            {
                DbConnection.Execute(storedName, param, _transaction, null, CommandType.StoredProcedure);
            }
            return param;
        }

        /// <summary>
        /// 通过SQLMapper执行查询操作
        /// </summary>
        /// <param name="param">传入参数（必须为实体或者实体集合）</param>
        /// <param name="sql">sql语句（必须是select语句）</param>
        /// <returns>数据集合</returns>
        public IEnumerable<T> Query<T>(string sql, object param = null)
        {
            IEnumerable<T> result = null;
            if (!string.IsNullOrEmpty(sql))
            {
                // Query buffers the rows by default. A failed query throws with its cause.
                result = DbConnection.Query<T>(sql, param, _transaction);
            }
            return result;
        }

        /// <summary>
        /// 通过SQLMapper执行查询操作
        /// </summary>
        /// <param name="param">传入参数（必须为实体或者实体集合）</param>
        /// <param name="storedName">存储过程名称</param>
        /// <returns>数据集合</returns>
        public IEnumerable<T> QueryStored<T>(string storedName, object param)
        {
            IEnumerable<T> result = null;
            if (!string.IsNullOrEmpty(storedName))
            {
                result = DbConnection.Query<T>(storedName, param, _transaction, true, null, CommandType.StoredProcedure);
            }
            return result;
        }

        /// <summary>
        /// 查询单个值
        /// </summary>
        public T FirstOrDefault<T>(string sql, object param = null)
        {
            T result = default(T);
            if (!string.IsNullOrEmpty(sql))
            {
                try
                {
                    result = DbConnection.Query<T>(sql, param, _transaction).FirstOrDefault();
                }
                catch { }
            }
            // When the query finds no row or fails, this returns a new T made by its parameterless
            // constructor, or default(T) (null for a string) for a T without one.
            if (result != null || typeof(T).GetConstructor(Type.EmptyTypes) == null)
            {
                return result;
            }
            return Activator.CreateInstance<T>();
        }

        /// <summary>
        /// 通过SQLMapper执行查询操作
        /// </summary>
        /// <param name="param">传入参数（必须为实体或者实体集合）</param>
        /// <param name="sql">sql语句（必须是select语句）</param>
        /// <returns>数据集合</returns>
        public Tuple<IEnumerable<T1>, IEnumerable<T2>> Query<T1, T2>(string sql, object param)
        {
            IEnumerable<T1> t1List = null;
            IEnumerable<T2> t2List = null;
            if (!string.IsNullOrEmpty(sql))
            {
                // Results must be read in the order the SQL produces them; each Read takes the
                // next result set. A failure throws with its cause.
                using (var mult = DbConnection.QueryMultiple(sql, param, _transaction))
                {
                    t1List = mult.Read<T1>();
                    t2List = mult.Read<T2>();
                }
            }
            return new Tuple<IEnumerable<T1>, IEnumerable<T2>>(t1List, t2List);
        }

        /// <summary>
        /// 通过SQLMapper执行查询操作
        /// </summary>
        /// <param name="param">传入参数（必须为实体或者实体集合）</param>
        /// <param name="sql">sql语句（必须是select语句）</param>
        /// <returns>数据集合</returns>
        public Tuple<IEnumerable<T1>, IEnumerable<T2>, IEnumerable<T3>> Query<T1, T2, T3>(string sql, object param)
        {
            IEnumerable<T1> t1List = null;
            IEnumerable<T2> t2List = null;
            IEnumerable<T3> t3List = null;
            if (!string.IsNullOrEmpty(sql))
            {
                using (var mult = DbConnection.QueryMultiple(sql, param, _transaction))
                {
                    t1List = mult.Read<T1>();
                    t2List = mult.Read<T2>();
                    t3List = mult.Read<T3>();
                }
            }
            return new Tuple<IEnumerable<T1>, IEnumerable<T2>, IEnumerable<T3>>(t1List, t2List, t3List);
        }

        /// <summary>
        /// 启动事物
        /// </summary>
        public void BeginTran()
        {
            this.isTran = true;
            // Starts the transaction on the helper's connection; the helper's later calls run in it
            // until CommitTran or RollBackTran.
            _transaction = DbConnection.BeginTransaction();
        }

        /// <summary>
        /// 提交事物
        /// </summary>
        public void CommitTran()
        {
            this.isTran = false;
            if (_transaction != null)
            {
                _transaction.Commit();
                _transaction = null;
            }
            this.Dispose();
        }


        /// <summary>
        /// 回滚
        /// </summary>
        public void RollBackTran()
        {
            this.isTran = false;
            if (_transaction != null)
            {
                _transaction.Rollback();
                _transaction = null;
            }
            this.Dispose();
        }

        /// <summary>
        /// 带事物执行
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="param"></param>
        /// <param name="tran"></param>
        /// <returns></returns>
        public bool ExecuteWithTran(string sql, object param, IDbTransaction tran)
        {
            // Switches this helper to the transaction's connection so the statement runs inside
            // that transaction.
            dbConnection = tran.Connection;
            bool wasClosed = dbConnection.State == ConnectionState.Closed;
            if (wasClosed)
            {
                dbConnection.Open();
            }

            bool isSuccess = false;
            if (sql.IsNotNullOrEmpty())
            {
                try
                {
                    int result = dbConnection.Execute(sql, param, tran);
                    isSuccess = result > 0 ? true : false;
                }
                catch
                {
                    isSuccess = false;
                    // A failure rolls back the caller's entire transaction, so the caller must not
                    // commit or reuse it afterwards.
                    tran.Rollback();
                    if (!wasClosed) { dbConnection.Close(); }
                }
            }
            return isSuccess;
        }

        public void Dispose()
        {
            if (dbConnection != null)
            {

                try
                {
                    // Errors while closing are swallowed so Dispose never throws.
                    if (dbConnection.State != ConnectionState.Closed) { dbConnection.Close(); }
                }
                catch { return; }
            }
        }
    }
}
