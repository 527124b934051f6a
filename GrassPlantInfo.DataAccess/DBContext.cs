using System.Configuration;


namespace GrassPlantInfo.DataAccess
{
    /// <summary>
    /// 数据库操作工厂类
    /// </summary>
    public static class DBContext
    {
        /// <summary>
        /// 数据库连接
        /// </summary>
        static string _connectStr = ConfigurationManager.ConnectionStrings["GrassDBconnstr"].ConnectionString;

        /// <summary>
        /// 获取DapperHelper
        /// </summary>
        /// <returns>DapperHelper</returns>
        public static DapperHelper GetDapper()
        {
            // Every call returns a new helper with its own connection.
            return new DapperHelper(_connectStr);
        }

        /// <summary>
        /// 获取DapperHelper
        /// </summary>
        /// <returns>DapperHelper</returns>
        public static DapperHelper GetDapper(string connectstring)
        {
            return new DapperHelper(connectstring);
        }
    }
}
